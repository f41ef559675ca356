/*
 * Exposes the academic subject descriptor REST resource as typed C# calls: delete, list, get by
 * id, list tracked deletions and key changes, fetch partitions, create and replace. Each operation
 * comes as a synchronous and an asynchronous method whose bodies match step for step. They reject
 * missing required arguments, build path, query, header and body collections starting from a copy
 * of Configuration.DefaultHeader, send through Configuration.ApiClient, and let ExceptionFactory
 * turn the response into an exception or accept it. Accepted responses are deserialized into an
 * ApiResponse, and thin wrappers return only its Data. The Configuration and the exception factory
 * are the only state shared between calls, so changing either affects every later request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class AcademicSubjectDescriptorsApi : IAcademicSubjectDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Holds what every request reads at call time: ApiClient, which selects headers,
        /// serializes, deserializes and sends; DefaultHeader, which each request copies; and
        /// AccessToken, which becomes the bearer header. The setter is public, and each method
        /// reads this property again at every step rather than keeping a local copy. Assigning a
        /// new Configuration between calls therefore redirects all later requests from this object.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Starts as a delegate that returns null for every response, which the request methods
        /// read as "no error". Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before any method can run, so this initial value
        /// is replaced during construction.
        /// </summary>
        ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration object for this instance and sets only BasePath on it.
        /// Configuration.Default is not used here. Headers and the token therefore come from
        /// whatever that new object's own initialization provides, not from values set elsewhere.
        /// </summary>
        public AcademicSubjectDescriptorsApi(String basePath)
        {
            Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // The exception factory is set after Configuration. Every call through this instance
            // then checks responses with the library's default policy until the ExceptionFactory
            // setter replaces it.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
            
        /// <summary>
        /// The argument defaults to null, and null selects Configuration.Default. Any other object
        /// is used as the same reference, not a copy. Several API classes built with one
        /// Configuration therefore share its headers, token and ApiClient, and a change through one
        /// is seen by all.
        /// </summary>
        public AcademicSubjectDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL from the RestSharp client held by Configuration.ApiClient, not the
        /// BasePath string passed to a constructor. BaseUrl is a Uri, so the text returned is Uri's
        /// own rendering of that address.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property twice after the response has arrived: once for
        /// the null test and once to call it. Each read repeats the multicast check. A factory
        /// combined from two delegates with + therefore makes a call throw
        /// InvalidOperationException only after its HTTP request has already been sent.
        /// </summary>
        public ExceptionFactory ExceptionFactory 
        {
            get 
            {
                // An ordinary delegate has an invocation list of length 1 and passes. For example,
                // f1 + f2 has length 2 and throws. A null field skips the check and is returned as
                // null, which the request methods treat as "accept every response".
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter stores any value, including null or a multicast delegate. A bad value
            // shows up only when a request later reads the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a ReadOnlyDictionary wrapped around Configuration.DefaultHeader rather than a
        /// copy. Headers added later through Configuration show up in the returned view. Trying to
        /// add to or change the view throws NotSupportedException.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration, so the header reaches every later request from any API
        /// object that shares it, because each request starts from a copy of DefaultHeader. Request
        /// methods add Accept, If-Match, If-None-Match and Use-Snapshot with Dictionary.Add. A
        /// default header stored under one of those exact names therefore makes such a request
        /// throw ArgumentException when it tries to add its own.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->DeleteAcademicSubjectDescriptorById");

            // The guard above throws ApiException with status 400 for a null id before any network
            // traffic; an empty string passes it. The {id} placeholder in this template pairs with
            // the "id" key put into pathParams below. The get-by-id and put operations use the
            // same template.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            // All five collections are fresh locals, so nothing built here is kept on the instance
            // and concurrent calls never share them. This DELETE sends no query, form, file or
            // body data. Those stay empty and postBody stays null all the way to CallApi.
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // headerParams begins as a copy of Configuration.DefaultHeader. The per-call Accept,
            // If-Match and Authorization entries added below therefore never flow back into the
            // configuration or into other requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // ApiClient chooses the Content-Type from the single candidate application/json. It is
            // passed to CallApi as its own argument rather than stored in headerParams, and it is
            // computed the same way here as for POST and PUT even though this request has no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // ApiClient picks the Accept value from the candidate list, and a null result means no
            // Accept header is added at all. Add is used, not the indexer, so an "Accept" entry
            // already copied from DefaultHeader makes this step throw ArgumentException.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text stored under "id", the key that fills
            // the {id} placeholder in path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller supplies a value. Under HTTP
            // conditional-request rules, the server then applies the delete only if the resource's
            // current entity tag matches, and otherwise answers 412 Precondition Failed. That
            // response reaches ExceptionFactory like any other.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Authorization is written with the indexer, so it replaces any Authorization value
            // copied from DefaultHeader instead of throwing. A null or empty token adds nothing
            // and leaves any default value in place. For example, a token abc produces the header
            // value "Bearer abc".
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The HttpStatusCode enum is cast to its number, so NoContent becomes 204. That number
            // is what the returned ApiResponse reports as its status code.
            int statusCode = (int) response.StatusCode;

            
            // The factory sees the raw response before anything else is done with it. A null
            // return means success and the method goes on to build the result; a returned
            // exception is thrown. With ExceptionFactory set to null, every status, 4xx and 5xx
            // included, returns normally.
            if (ExceptionFactory != null)
            {
                // The sync and async variants pass the same operation name, so a factory that
                // builds messages from it cannot tell them apart.
                Exception exception = ExceptionFactory("DeleteAcademicSubjectDescriptorById", response);
                if (exception != null) throw exception;
            }

            // DELETE yields no data: the third argument is null, so the body is never deserialized
            // and callers get only status and headers. Headers become a dictionary keyed by Name,
            // and ToDictionary throws ArgumentException if two response headers share a name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task DeleteAcademicSubjectDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the HTTP-info variant and drops its ApiResponse. Callers learn only that the
             // call finished or threw, not the status code or headers.
             await DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->DeleteAcademicSubjectDescriptorById");

            // The asynchronous body repeats the synchronous one step for step; only the send
            // differs, going through CallApiAsync and being awaited. A change to parameter
            // handling in one variant has to be made in the other for the two to keep sending the
            // same request.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy of DefaultHeader is taken when the call starts. A default header added
            // while this call is waiting on the network does not reach this request.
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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With a null ifMatch, no If-Match header is sent, so the delete carries no HTTP
            // precondition on the resource's version.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs, but it is used only if the factory
            // returns null. A thrown exception carries whatever the factory put into it.
            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAcademicSubjectDescriptorById", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous method, the result carries status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete> DeletesAcademicSubjectDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data, dropping status and headers. Exceptions from the factory, from
             // deserialization or from the cast propagate unchanged.
             ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> localVarResponse = DeletesAcademicSubjectDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // The /deletes resource returns tracked deletions rather than descriptors, hence the
            // TrackedChanges...Delete element type. Every parameter is optional and there is no
            // required-argument check, so a call with no arguments sends a bare GET with headers
            // only.
            var path = "/ralvobex/academicSubjectDescriptors/deletes";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // Each optional value is appended only when it is non-null, and 0 is not null. For
            // example, offset 0 with limit 25 adds both pairs, while a null offset leaves offset
            // out entirely. The collection format argument is an empty string, and AddRange keeps
            // the pairs in the order these lines run.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are longs passed through as given. The code
            // does not check that the minimum is at most the maximum, so an inverted window
            // reaches the server unchanged.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes out as a query parameter, but only the list body is deserialized
            // below. Anything the server reports outside the body can be read only from the
            // Headers of the WithHttpInfo result.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not in the query string, and ParameterToString
            // converts the bool. Because it is added with Add, a Use-Snapshot entry already copied
            // from DefaultHeader makes this step throw ArgumentException.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize builds the typed list from the response, and the cast fixes its static
            // type. A null result from Deserialize passes the cast and becomes Data.
            // Deserialization runs only after the factory has accepted the response, so a rejected
            // response is never parsed here.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async wrapper that awaits the full response and hands back just the list.
             ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> localVarResponse = await DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Same endpoint and parameter handling as the synchronous deletes method, with the
            // request sent through CallApiAsync.
            var path = "/ralvobex/academicSubjectDescriptors/deletes";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // Only null is skipped, so false still produces a pair. For example, totalCount false
            // adds a totalCount pair just as true would, and useSnapshot false still adds the
            // header.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                // The factory gets the same name, "DeletesAcademicSubjectDescriptors", as on the
                // synchronous path.
                Exception exception = ExceptionFactory("DeletesAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Forwards all fifteen arguments by position, so their order must match the
             // WithHttpInfo signature exactly. Swapping two of the same type, such as codeValue
             // and description, would still compile and would send each value under the other's
             // key.
             ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> localVarResponse = GetAcademicSubjectDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // This is a collection GET. Unlike the by-id operations, id here is an optional query
            // filter rather than a path segment, and a null id is simply left out.
            var path = "/ralvobex/academicSubjectDescriptors";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // offset with limit and pageToken with pageSize are handled independently. Whichever
            // are non-null are sent, both pairs together if both are given, and the code leaves it
            // to the server to reconcile them.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string is not null and is sent as a key with an
            // empty value.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The text filters codeValue, description and shortDescription are sent as given; this
            // code does not trim, validate or normalize them.
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // The DateTime filters are turned into text by ParameterToKeyValuePairs, so their
            // format on the wire is decided there, not here. A DateTime with any value, including
            // DateTime.MinValue, is sent, because only null is skipped.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword, but the query
            // key sent is "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            // The whole body deserializes into List<RalvoBexAcademicSubjectDescriptor>. The code
            // makes no follow-up requests, so reading past what the server returned takes repeated
            // calls, for example offset 0, then 25, then 50 with limit 25.
            return new ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAcademicSubjectDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAcademicSubjectDescriptor>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Awaits the HTTP-info variant with the same fifteen arguments in the same order and
             // returns only Data.
             ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> localVarResponse = await GetAcademicSubjectDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Asynchronous twin of the list GET. Its parameter lines must stay in step with the
            // synchronous method so both send identical queries.
            var path = "/ralvobex/academicSubjectDescriptors";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // As in the synchronous list call, zero, false and empty strings are sent; only null
            // leaves a parameter out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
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
            // Use-Snapshot is added after Accept, so both appear when set. ParameterToString gives
            // the single string stored as the header value, while query values go through
            // ParameterToKeyValuePairs.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same deserialization as the synchronous list call, producing a
            // List<RalvoBexAcademicSubjectDescriptor> or null as Data.
            return new ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAcademicSubjectDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAcademicSubjectDescriptor>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns just the descriptor. When the response has no body, Data is whatever
             // Deserialize gives back for that response.
             ApiResponse<RalvoBexAcademicSubjectDescriptor> localVarResponse = GetAcademicSubjectDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->GetAcademicSubjectDescriptorsById");

            // id is required and travels in the path. The guard above throws ApiException with 400
            // before anything is sent if it is null.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // HTTP conditional requests let the server answer 304 Not Modified when the caller's
            // entity tag still matches. Whether that status raises an exception is up to
            // ExceptionFactory; if it does not, the bodiless response goes on to Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is optional here, as in the list calls, and a non-null false is still
            // sent.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single RalvoBexAcademicSubjectDescriptor is deserialized here, not a list, to
            // match the by-id path.
            return new ApiResponse<RalvoBexAcademicSubjectDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAcademicSubjectDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAcademicSubjectDescriptor)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Async wrapper that awaits the HTTP-info variant and returns only the descriptor.
             ApiResponse<RalvoBexAcademicSubjectDescriptor> localVarResponse = await GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->GetAcademicSubjectDescriptorsById");

            // Asynchronous twin of the by-id GET, using the same path template, required-id guard
            // and conditional headers.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Both the conditional and the snapshot header are added only when non-null. With both
            // null, the request carries Accept, any default headers and, given a token,
            // Authorization.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexAcademicSubjectDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAcademicSubjectDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAcademicSubjectDescriptor)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public InlineResponse200 GetAcademicSubjectDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Forwards eleven arguments by position to the HTTP-info variant and returns only the
             // InlineResponse200 Data.
             ApiResponse<InlineResponse200> localVarResponse = GetAcademicSubjectDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The /partitions endpoint takes the list GET's filters without paging, plus its own
            // number key. Its response type is InlineResponse200 rather than a list of
            // descriptors.
            var path = "/ralvobex/academicSubjectDescriptors/partitions";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // number is sent only when non-null, and the code puts no bounds on it. Zero or a
            // negative value reaches the server unchanged.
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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // InlineResponse200 is deserialized as a single object. A null from Deserialize
            // becomes null Data after the factory has accepted the response.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Async wrapper returning only the partitions Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetAcademicSubjectDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAcademicSubjectDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Asynchronous twin of the partitions GET, with the same eleven optional filters and
            // the same endpoint.
            var path = "/ralvobex/academicSubjectDescriptors/partitions";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // As in the synchronous variant, each filter is appended only when non-null, in this
            // fixed order.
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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAcademicSubjectDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> KeyChangesAcademicSubjectDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns the key-change list from the HTTP-info call, dropping status and headers.
             ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> localVarResponse = KeyChangesAcademicSubjectDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // The /keyChanges endpoint takes exactly the deletes endpoint's parameters: offset,
            // limit, the change-version range, totalCount and the snapshot header. The two methods
            // differ only in path, operation name and element type.
            var path = "/ralvobex/academicSubjectDescriptors/keyChanges";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // Paging works as for deletes: a null value omits the parameter, and any other value,
            // 0 included, is sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are passed through without being compared, so a window
            // where the minimum exceeds the maximum is sent as is.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into
            // List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> only after the
            // factory has accepted the response.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async wrapper that returns only the key-change list.
             ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> localVarResponse = await KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>> KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Asynchronous twin of the key-changes GET, differing only in sending through
            // CallApiAsync.
            var path = "/ralvobex/academicSubjectDescriptors/keyChanges";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // The same null-skipping query building as the synchronous key-changes method, kept in
            // the same order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAcademicSubjectDescriptors", response);
                if (exception != null) throw exception;
            }

            // The element type matches the synchronous variant, so both return identical shapes
            // for the same response.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor)
        {

            // verify the required parameter 'academicSubjectDescriptor' is set
            if (academicSubjectDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'academicSubjectDescriptor' when calling AcademicSubjectDescriptorsApi->PostAcademicSubjectDescriptor");

            // The descriptor is required, and a null one throws ApiException with 400 locally. The
            // POST goes to the collection path with no id in the URL, and the reply body is never
            // deserialized.
            var path = "/ralvobex/academicSubjectDescriptors";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // A non-null descriptor is passed to ApiClient.Serialize, and the result becomes
            // postBody. CallApi sends it along with the application/json content type chosen
            // above.
            if (academicSubjectDescriptor != null && academicSubjectDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(academicSubjectDescriptor); // http body (model) parameter
            else
                postBody = academicSubjectDescriptor; // byte array

            // The token is read at call time, so updating Configuration.AccessToken between calls
            // takes effect on the next request without rebuilding this object.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAcademicSubjectDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only status and headers come back, since the third argument is null. Anything the
            // server says about the new resource must be read from Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task PostAcademicSubjectDescriptorAsync (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor)
        {
             // Awaits the asynchronous POST and discards its ApiResponse, so the caller sees only
             // completion or an exception.
             await PostAcademicSubjectDescriptorAsyncWithHttpInfo(academicSubjectDescriptor);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor)
        {

            // verify the required parameter 'academicSubjectDescriptor' is set
            if (academicSubjectDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'academicSubjectDescriptor' when calling AcademicSubjectDescriptorsApi->PostAcademicSubjectDescriptor");

            // Asynchronous twin of the POST, with the same null guard, serialization and
            // collection path.
            var path = "/ralvobex/academicSubjectDescriptors";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            // The same serialization step as the synchronous POST, run before the bearer header is
            // set and before the awaited send.
            if (academicSubjectDescriptor != null && academicSubjectDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(academicSubjectDescriptor); // http body (model) parameter
            else
                postBody = academicSubjectDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAcademicSubjectDescriptor", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous POST, Data is null and only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->PutAcademicSubjectDescriptor");
            // verify the required parameter 'academicSubjectDescriptor' is set
            if (academicSubjectDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'academicSubjectDescriptor' when calling AcademicSubjectDescriptorsApi->PutAcademicSubjectDescriptor");

            // Both id and the descriptor are required and are checked in that order, so with both
            // null the exception names id. id goes into the path and the descriptor becomes the
            // body. The code does not compare the path id with any id held inside the descriptor.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the replacement conditional on the caller's entity tag. Without it,
            // the PUT carries no HTTP precondition and replaces whatever version the server holds.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The descriptor is serialized into postBody exactly as in the POST methods. Only the
            // HTTP method and the {id} path differ.
            if (academicSubjectDescriptor != null && academicSubjectDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(academicSubjectDescriptor); // http body (model) parameter
            else
                postBody = academicSubjectDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAcademicSubjectDescriptor", response);
                if (exception != null) throw exception;
            }

            // PUT returns no data, only the status code and the response headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task PutAcademicSubjectDescriptorAsync (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null)
        {
             // Awaits the asynchronous PUT and discards its ApiResponse.
             await PutAcademicSubjectDescriptorAsyncWithHttpInfo(id, academicSubjectDescriptor, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AcademicSubjectDescriptorsApi->PutAcademicSubjectDescriptor");
            // verify the required parameter 'academicSubjectDescriptor' is set
            if (academicSubjectDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'academicSubjectDescriptor' when calling AcademicSubjectDescriptorsApi->PutAcademicSubjectDescriptor");

            // Asynchronous twin of the PUT, with the same two required-argument guards in the same
            // order.
            var path = "/ralvobex/academicSubjectDescriptors/{id}";

            Dictionary<String, String> pathParams = new Dictionary<String, String>();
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

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added with Add after Accept. An If-Match entry already copied from
            // DefaultHeader makes this step throw ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (academicSubjectDescriptor != null && academicSubjectDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(academicSubjectDescriptor); // http body (model) parameter
            else
                postBody = academicSubjectDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAcademicSubjectDescriptor", response);
                if (exception != null) throw exception;
            }

            // Same result shape as the synchronous PUT: status and headers, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }
    }
}
