/*
 * Wraps the /ralvobex/titleIPartAProgramServiceDescriptors REST resource in typed calls for
 * listing, reading by id, partitions, delete and key-change tracking lists, create, update and
 * delete, each offered synchronously and as a Task. Every request method follows one path: reject
 * missing required arguments, copy Configuration.DefaultHeader into a fresh header dictionary, add
 * query and header values only for non-null arguments, attach a Bearer token if
 * Configuration.AccessToken is non-empty, send through Configuration.ApiClient, then ask
 * ExceptionFactory whether to throw. Results come back as ApiResponse with status code, headers
 * and, for reads, the deserialized body. Shorter variants delegate to the WithHttpInfo ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class TitleIPartAProgramServiceDescriptorsApi : ITitleIPartAProgramServiceDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Holds the base path, default headers, access token and ApiClient that every request
        /// method reads at call time; replacing it after construction redirects later calls, but
        /// ExceptionFactory keeps the delegate the constructor copied and does not follow the new
        /// configuration.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
		/// <summary>
		/// Backing field for ExceptionFactory. Its initial delegate returns null for every
		/// response, meaning no exception, but both constructors overwrite it before any request
		/// method can run, so this value only matters if a constructor stops setting
		/// ExceptionFactory.
		/// </summary>
		private ExceptionFactory _exceptionFactory = (name, response) => null;
		/// <summary>
		/// Builds a new Configuration whose only explicitly set value is BasePath, so the access
		/// token and default headers are whatever a freshly constructed Configuration starts with.
		/// </summary>
		public TitleIPartAProgramServiceDescriptorsApi(string basePath)
        {
            Configuration = new Configuration { BasePath = basePath };
            // The exception policy is copied once here; later changes to the configuration's
            // DefaultExceptionFactory do not reach this instance unless the ExceptionFactory
            // property is assigned again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// A null argument, which is also the default, falls back to Configuration.Default, so
        /// parameterless construction uses whatever object that member returns at this moment.
        /// </summary>
        public TitleIPartAProgramServiceDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) 
                Configuration =  Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reads the base URL from the RestClient inside Configuration.ApiClient rather than from
        /// Configuration.BasePath; a null ApiClient, RestClient or BaseUrl along that chain raises
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Decides, after each response, whether the call throws: it receives the operation name
        /// and the raw response and returns an Exception to throw or null to let the call return
        /// normally. Null is accepted as a value and disables the check entirely.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate yields only the return value of its last target, so
                // exceptions built by earlier targets would be dropped; factories combined with +=
                // are therefore refused, at read time, because the setter accepts anything. Every
                // request reads this property twice, so the refusal surfaces on the next call
                // rather than at assignment.
                if(_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }
	    /// <summary>
	    /// The Obsolete attribute makes the compiler warn at every use site of this method.
	    /// </summary>
	    [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps rather than copies, so the result reflects later changes to
            // Configuration.DefaultHeader while rejecting writes through itself with
            // NotSupportedException.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        /// <summary>
        /// Deletes one resource by id and returns only the status code and headers; Data is always
        /// null. The optional ifMatch value becomes an If-Match header, which under HTTP asks the
        /// server to apply the delete only if the resource's current entity tag matches.
        /// </summary>
        public ApiResponse<object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->DeleteTitleIPartAProgramServiceDescriptorById");

            // The {id} placeholder pairs with the 'id' key put into pathParams below, so the two
            // spellings have to match.
            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the configuration's default headers, so per-call headers never leak
            // into Configuration.DefaultHeader. Headers added with Add, such as Accept and
            // If-Match, throw ArgumentException if the defaults already hold the same key
            // (compared case-sensitively by the copy's default comparer), while the Authorization
            // entry further down uses the indexer and replaces any default Authorization value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for a delete, so CallApi receives no body while still receiving the
            // Content-Type choice made below.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // When SelectHeaderAccept returns null no Accept header is sent at all, rather than an
            // empty one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies a value; an empty string is not null, so it is
            // still added as an empty If-Match header.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The HttpStatusCode enum is cast to its numeric value, so NoContent becomes 204 and
            // NotFound becomes 404.
            int statusCode = (int) response.StatusCode;

            // The factory alone decides which responses count as failures; whatever it returns is
            // thrown as is, and a null result lets the response through. With ExceptionFactory set
            // to null every status, server errors included, comes back as an ApiResponse.
            if (ExceptionFactory != null)
            {
                // The string passed is the operation name, shared by the synchronous and
                // asynchronous forms, so a factory can branch per operation but cannot tell the
                // two forms apart.
                var exception = ExceptionFactory("DeleteTitleIPartAProgramServiceDescriptorById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Headers are flattened into a dictionary keyed by name; ToDictionary throws
            // ArgumentException if the response carries the same header name twice. The body is
            // not read, so Data is null even when the server sends content.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Awaits the WithHttpInfo variant and discards its ApiResponse, so callers see only
        /// completion or the exception from validation, the transport or ExceptionFactory.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Same request as the synchronous delete, sent through CallApiAsync. Because the method is
        /// async, the ApiException for a null id is stored in the returned Task and raised when it
        /// is awaited, not at the moment of the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->DeleteTitleIPartAProgramServiceDescriptorById");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, as in the synchronous form, so concurrent calls on one instance
            // each get their own header dictionary; Configuration and its DefaultHeader are shared
            // between them and only read here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteTitleIPartAProgramServiceDescriptorById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Returns without reading the body; Data stays null, so only StatusCode and Headers
            // carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Returns just the list from the WithHttpInfo call, discarding status and headers; any
        /// exception from that call propagates unchanged.
        /// </summary>
        public List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete> DeletesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            return DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot).Data;
        }

        /// <summary>
        /// Reads the /deletes sub-path and deserializes it as a list of
        /// TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete. Every argument is
        /// optional and nullable: a null argument adds nothing to the request, so calling with no
        /// arguments sends a GET with no query string of its own.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete> > DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Fixed sub-path with no placeholders, so pathParams stays empty for this call.
            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/deletes";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null tests, not zero tests, decide inclusion: offset 0 is still sent as offset=0,
            // and only an omitted argument is dropped. Pairs are appended in statement order, so
            // offset 0, limit 25 and minChangeVersion 100 give offset, limit, minChangeVersion in
            // that order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Each version bound is sent on its own, so a caller can give only a lower or only an
            // upper bound; the relation between the two is not checked before sending.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount travels as a query value while useSnapshot travels as a header, so the
            // two boolean flags reach the server by different channels.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes in via Add, so a Use-Snapshot key already present in DefaultHeader
            // makes this line throw ArgumentException whenever the argument is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Deserialize receives the target list type and its object result is cast back; a
            // result of another type raises InvalidCastException, while a null result simply
            // yields null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Awaits the WithHttpInfo variant and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> localVarResponse = await DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the synchronous deletes call: identical parameters, query keys and
        /// header handling, but the request goes through CallApiAsync and factory exceptions
        /// surface from the awaited Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/deletes";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // AddRange is used because ParameterToKeyValuePairs hands back a collection of pairs
            // rather than a single pair; the inclusion rule is the same null test as in the
            // synchronous form.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The body is deserialized only after ExceptionFactory has let the response through,
            // so a thrown exception means the body was never parsed.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Thin wrapper returning Data of the WithHttpInfo call; status code and response headers
        /// are discarded.
        /// </summary>
        public List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            return GetTitleIPartAProgramServiceDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot).Data;
        }

        /// <summary>
        /// Lists resources at the collection root with optional paging (offset/limit and
        /// pageToken/pageSize), change-version bounds, a totalCount flag and field filters. Only
        /// non-null arguments are sent, and both paging styles may be passed together since nothing
        /// here makes them exclusive. Example: offset 0, limit 25, codeValue "X" and useSnapshot
        /// true produce three query pairs (offset, limit, codeValue) plus a Use-Snapshot header.
        /// </summary>
        public ApiResponse< List<RalvoBexTitleIPartAProgramServiceDescriptor> > GetTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Same root path that the POST uses; the HTTP method alone separates reading the
            // collection from creating in it.
            var path = "/ralvobex/titleIPartAProgramServiceDescriptors";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string still counts as present and is sent.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are handed to ParameterToKeyValuePairs as they are; no time-zone
            // conversion or truncation happens in this method, so the text sent is whatever that
            // helper produces for the given value.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // This id is a query filter on the list, not the {id} path segment used by the by-id,
            // update and delete calls.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The parameter is spelled _namespace because namespace is a C# keyword, but the query
            // key sent is plain "namespace"; renaming the parameter must not change this key.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // useSnapshot is the only list argument sent as a header; like the others it is
            // omitted when null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The cast mirrors the type passed to Deserialize; keep the two in step when changing
            // the model type, since a mismatch compiles but fails at run time with
            // InvalidCastException.
            return new ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartAProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartAProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// Forwards fifteen arguments positionally; several neighbours share a type, the string
        /// filters especially, so a swapped order would still compile while sending values under
        /// the wrong query keys.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> localVarResponse = await GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous form of the list call, sending the same query keys and headers through
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Token paging and offset paging are both forwarded if both are given; which one takes
            // effect is not decided here.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartAProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartAProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// Returns only Data from the by-id call. If ExceptionFactory lets a bodiless response
        /// through, such as a 304 answer to If-None-Match, the value returned here comes from
        /// deserializing that empty body, and callers needing to detect that case should use the
        /// WithHttpInfo variant, whose StatusCode shows it.
        /// </summary>
        public RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> localVarResponse = GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads one resource through the {id} path segment. id is required and checked before any
        /// request is built; ifNoneMatch and useSnapshot are optional headers.
        /// </summary>
        public ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->GetTitleIPartAProgramServiceDescriptorsById");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is a standard HTTP conditional header: when the value matches the
            // resource's current entity tag the server can answer 304 Not Modified instead of
            // sending the body. Whether that status throws is up to ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added with Add after If-None-Match, so neither Use-Snapshot nor If-None-Match may
            // already be present in DefaultHeader when the matching argument is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptorsById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The single resource is deserialized to RalvoBexTitleIPartAProgramServiceDescriptor
            // and cast; a null from Deserialize becomes null Data without error.
            return new ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartAProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartAProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// Awaits the by-id WithHttpInfo variant and returns its Data only.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> localVarResponse = await GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Task-based by-id read. The null-id ApiException is raised inside the async method, so it
        /// is observed when the returned Task is awaited rather than when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->GetTitleIPartAProgramServiceDescriptorsById");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptorsById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartAProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartAProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// Returns the InlineResponse200 from the partitions call; status and headers are dropped.
        /// </summary>
        public InlineResponse200 GetTitleIPartAProgramServiceDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetTitleIPartAProgramServiceDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Queries the /partitions sub-path with the same field and change-version filters as the
        /// list call but without offset, limit, paging tokens or totalCount; number is the only
        /// argument unique to it. As elsewhere, only non-null arguments are sent.
        /// </summary>
        public ApiResponse<InlineResponse200> GetTitleIPartAProgramServiceDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Fixed sub-path, so no path placeholder is filled and pathParams stays empty.
            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/partitions";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is sent as given, including zero or negative values; no range check happens
            // before the request.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptorsPartitions", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Deserialized into InlineResponse200 rather than the descriptor model; the type named
            // in Deserialize and the cast must stay the same.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Awaits the partitions WithHttpInfo variant and returns Data; like the list wrapper it
        /// forwards eleven arguments positionally, so their order must match the target's parameter
        /// list.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetTitleIPartAProgramServiceDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetTitleIPartAProgramServiceDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async partitions query; builds the same query list and Use-Snapshot header as the
        /// synchronous form before calling CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTitleIPartAProgramServiceDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/partitions";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetTitleIPartAProgramServiceDescriptorsPartitions", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // As in the synchronous form, the body is parsed only after ExceptionFactory returns
            // null.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Returns only the key-change list from the WithHttpInfo call.
        /// </summary>
        public List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange> KeyChangesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            return KeyChangesTitleIPartAProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot).Data;
        }

        /// <summary>
        /// Reads the /keyChanges sub-path. Its parameters, query keys and header handling match the
        /// deletes call exactly; only the path, the operation name given to ExceptionFactory and
        /// the element type of the result differ.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange> > KeyChangesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/keyChanges";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Offsets and limits are forwarded unchecked; a limit of 0 is sent as limit=0 because
            // only null is filtered out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A factory keyed on operation names treats this call separately from the deletes
                // call even though the request shapes are the same.
                var exception = ExceptionFactory("KeyChangesTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Parsed into a list of
            // TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange; this element
            // type is the only thing that separates this result from the deletes result.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Awaits the async key-changes call and keeps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> localVarResponse = await KeyChangesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async form of the key-change listing, sent via CallApiAsync with the same query keys and
        /// Use-Snapshot header.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>> KeyChangesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/keyChanges";
            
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("KeyChangesTitleIPartAProgramServiceDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates a resource by POSTing the model to the collection root. The model argument is
        /// required; status and headers come back, but Data is always null because the response
        /// body is not read.
        /// </summary>
        public ApiResponse<object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor)
        {
            // verify the required parameter 'titleIPartAProgramServiceDescriptor' is set
            if (titleIPartAProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAProgramServiceDescriptor' when calling TitleIPartAProgramServiceDescriptorsApi->PostTitleIPartAProgramServiceDescriptor");

            // Same root path as the list GET; the HTTP method alone separates create from list.
            var path = "/ralvobex/titleIPartAProgramServiceDescriptors";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (titleIPartAProgramServiceDescriptor != null && titleIPartAProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                // The model becomes the request body through ApiClient.Serialize, and that
                // serialized value, not the model object, is what CallApi receives. No query or
                // path values are added, so queryParams and pathParams stay empty.
                postBody = Configuration.ApiClient.Serialize(titleIPartAProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAProgramServiceDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostTitleIPartAProgramServiceDescriptor", response);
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
        /// Awaits the async create and discards its ApiResponse, so success is signalled only by
        /// the Task completing without an exception.
        /// </summary>
        public async System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor)
        {
             await PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(titleIPartAProgramServiceDescriptor);

        }

        /// <summary>
        /// Task-based create; the required-model check raises ApiException(400) inside the async
        /// method, so it surfaces when the Task is awaited, and no request is sent in that case.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor)
        {
            // verify the required parameter 'titleIPartAProgramServiceDescriptor' is set
            if (titleIPartAProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAProgramServiceDescriptor' when calling TitleIPartAProgramServiceDescriptorsApi->PostTitleIPartAProgramServiceDescriptor");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (titleIPartAProgramServiceDescriptor != null && titleIPartAProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized the same way as the synchronous create before being handed to
                // CallApiAsync.
                postBody = Configuration.ApiClient.Serialize(titleIPartAProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAProgramServiceDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostTitleIPartAProgramServiceDescriptor", response);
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
        /// Replaces the resource at {id} with the given model via PUT. Both id and the model are
        /// required, and id is checked first: calling with both null produces the 'id' message, not
        /// the model one. ifMatch adds an If-Match header so the server can refuse the update when
        /// the stored entity tag differs.
        /// </summary>
        public ApiResponse<object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->PutTitleIPartAProgramServiceDescriptor");
            // verify the required parameter 'titleIPartAProgramServiceDescriptor' is set
            if (titleIPartAProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAProgramServiceDescriptor' when calling TitleIPartAProgramServiceDescriptorsApi->PutTitleIPartAProgramServiceDescriptor");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only for a non-null ifMatch, so without it the PUT carries no
            // precondition from this side.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (titleIPartAProgramServiceDescriptor != null && titleIPartAProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                // The body goes through the same ApiClient.Serialize step as create, so one model
                // serializes identically for POST and PUT.
                postBody = Configuration.ApiClient.Serialize(titleIPartAProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAProgramServiceDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutTitleIPartAProgramServiceDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Like create and delete, update leaves Data null and returns only StatusCode and
            // Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Awaits the async update and discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null)
        {
             await PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(id, titleIPartAProgramServiceDescriptor, ifMatch);

        }

        /// <summary>
        /// Task-based update with the same ordered checks as the synchronous form: a null id is
        /// reported before a null model, and either exception is raised from the awaited Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAProgramServiceDescriptorsApi->PutTitleIPartAProgramServiceDescriptor");
            // verify the required parameter 'titleIPartAProgramServiceDescriptor' is set
            if (titleIPartAProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAProgramServiceDescriptor' when calling TitleIPartAProgramServiceDescriptorsApi->PutTitleIPartAProgramServiceDescriptor");

            var path = "/ralvobex/titleIPartAProgramServiceDescriptors/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path and If-Match handling match the synchronous update; If-Match still goes in with
            // Add, so it must not already be a default header.
            if( id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (titleIPartAProgramServiceDescriptor != null && titleIPartAProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(titleIPartAProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAProgramServiceDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
 
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutTitleIPartAProgramServiceDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Returns after ExceptionFactory has passed the response; the body, if any, is left
            // unread.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
