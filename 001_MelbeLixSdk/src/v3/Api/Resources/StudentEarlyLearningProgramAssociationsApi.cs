/*
 * Wraps the REST resource at /ne/studentEarlyLearningProgramAssociations in typed C# calls to list
 * records, list deleted records, fetch one by id, create, replace and delete. Each operation has
 * four methods: a synchronous WithHttpInfo method that builds and sends the request, a synchronous
 * wrapper that keeps only its data, and async counterparts of both that await CallApiAsync instead
 * of CallApi. Every request is built the same way from the current Configuration. Default headers
 * are copied, ApiClient picks Accept and Content-Type, arguments go into path, query or header
 * maps, and a Bearer token is added when AccessToken is set. After the response arrives,
 * ExceptionFactory sees the operation name and the response and may throw before any body is
 * deserialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Holds only two pieces of state, Configuration and the exception factory, and every request
    /// method reads both afresh when it runs.
    /// </summary>
    public class StudentEarlyLearningProgramAssociationsApi : IStudentEarlyLearningProgramAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Backing store for ExceptionFactory. The initializer gives a factory that returns null
        /// for any response, and both constructors then overwrite it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration whose BasePath is the given string, so this instance does not
        /// use Configuration.Default. How BasePath reaches ApiClient is decided inside
        /// Configuration.
        /// </summary>
        public StudentEarlyLearningProgramAssociationsApi(string basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, falls back to Configuration.Default. Otherwise it keeps the
        /// caller's object by reference, so later changes the caller makes to it, such as a new
        /// AccessToken, show up in the next request.
        /// </summary>
        public StudentEarlyLearningProgramAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL back from the RestSharp client inside ApiClient, not from a stored string,
        /// so it reflects whichever ApiClient the current Configuration holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Read at the start of every request method. Replacing it between calls sends later
        /// requests through the new ApiClient, default headers and token.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// The getter refuses combined delegates. If two factories were joined, as in f + g,
        /// GetInvocationList has length 2 and the getter throws InvalidOperationException, which
        /// surfaces on the next request because each request method reads this property.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null factory is returned as it is; the request methods test for null before
                // invoking it, so null turns off mapping responses to exceptions.
                return _exceptionFactory;
            }
            // The setter accepts any delegate, including a combined one; the multicast check runs
            // only on read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over Configuration.DefaultHeader. ReadOnlyDictionary wraps
        /// rather than copies, so headers added later through AddDefaultHeader appear in a view
        /// taken earlier.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration, so the header is stored on that configuration object and
        /// every API object holding the same Configuration sends it.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Synchronous delete that discards the ApiResponse. Failures reach the caller only as
        /// exceptions, from the id check or from ExceptionFactory.
        /// </summary>
        public void DeleteStudentEarlyLearningProgramAssociationById (string id, string ifMatch = null)
        {
             DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} path with an optional If-Match header. Steps run in a fixed
        /// order: argument check, header and parameter maps, token, network call, factory check,
        /// and finally an ApiResponse with status, headers and null data, because no body is read.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->DeleteStudentEarlyLearningProgramAssociationById");

            // Reached only with a non-null id; a null id has already thrown ApiException with code
            // 400 without contacting the server. An empty string still passes the check.
            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            // Keyed "id" to match the {id} placeholder in path; both are handed to CallApi
            // together.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of Configuration.DefaultHeader made by the Dictionary copy
            // constructor, so entries added below stay on this request. Accept and If-Match are
            // added with Add, so a default header with the same key makes Add throw
            // ArgumentException. Authorization uses the indexer and simply overwrites.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file maps stay empty for this operation but are still passed, since CallApi
            // takes them positionally.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A delete sends no body, so postBody stays null.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            // ApiClient picks the Content-Type from the one-entry list; the result is passed to
            // CallApi even though this request carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when SelectHeaderAccept returns non-null; otherwise the copied
            // default headers decide what, if anything, is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the caller's precondition value through ParameterToString. When it
            // is null the header is left out and the delete is sent without a condition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at call time. A null or empty AccessToken adds nothing, so the
                // request goes out with whatever Authorization entry, if any, DefaultHeader held.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The HttpStatusCode enum is cast to its numeric value, so NoContent becomes 204 and
            // NotFound becomes 404.
            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read twice here, and each read runs the multicast check in its
            // getter. The operation name lets one factory tell operations apart; sync and async
            // versions pass the same name.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentEarlyLearningProgramAssociationById", response);
                // A non-null exception ends the method, so the ApiResponse below is built only for
                // responses the factory lets through.
                if (exception != null) throw exception;
            }

            // ToDictionary keys by header name, so two response headers with the same name make it
            // throw ArgumentException. Each value is turned into text with ToString.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Async form of the plain delete. Awaiting the inner task passes its exceptions on to
        /// whoever awaits this one.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentEarlyLearningProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Builds the same request as the synchronous WithHttpInfo delete, step for step, but sends
        /// it with an awaited CallApiAsync. Because this is an async method, the null-id
        /// ApiException is stored in the returned task and is seen when the caller awaits, not at
        /// the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->DeleteStudentEarlyLearningProgramAssociationById");

            // The same {id} path used by the single-record get and by put.
            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh map on each call, so overlapping async requests on one instance never share
            // header dictionaries.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match value is forwarded as given after ParameterToString; this method
            // neither computes nor compares it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The header string is built before the await, so a token changed in Configuration
                // while the request is in flight does not alter this request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken from the awaited response, the same as in the synchronous
            // version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentEarlyLearningProgramAssociationById", response);
                // A returned exception is thrown inside the async method, so it faults the task
                // handed back to the caller.
                if (exception != null) throw exception;
            }

            // Data is null because a delete response body is not deserialized; only the status
            // code and headers are kept.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Returns only the deserialized list; the status code and headers from the WithHttpInfo
        /// call are dropped.
        /// </summary>
        public List<NeStudentEarlyLearningProgramAssociation> DeletesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Lists deleted associations with a GET on the deletes subpath. Unlike the single-record
        /// delete it takes no id, and all four arguments are optional.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse< List<NeStudentEarlyLearningProgramAssociation> > DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ne/studentEarlyLearningProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional argument becomes query pairs only when it has a value, in the order
            // written: offset, limit, minChangeVersion, maxChangeVersion. For example offset 0 and
            // limit 25 give two entries, offset first; 0 still counts because only null is
            // skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either change-version bound can be sent on its own. Any rule about how the two
            // relate is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as every other operation here: Bearer plus the current
                // AccessToken, or nothing when it is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is recorded before the factory check, but it is used only if no
            // exception is thrown.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives "DeletesStudentEarlyLearningProgramAssociations", a name
                // distinct from the single-record delete's.
                Exception exception = ExceptionFactory("DeletesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list only after the factory check passes. Deserialize
            // returns object, so the explicit cast throws InvalidCastException if it yields
            // anything other than this list type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
            
        }

        /// <summary>
        /// Async wrapper that awaits the WithHttpInfo version and unwraps Data, discarding status
        /// and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>>  DeletesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = await DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async version of the deletes listing. It builds an identical query list and awaits
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            var path = "/ne/studentEarlyLearningProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The same skip-on-null rule as the synchronous version: passing only limit 50 yields
            // a single limit pair and no other query entries.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer header set before the await, from the AccessToken value at this moment.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status comes from the awaited response, as in the synchronous version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous version, so a factory cannot tell the
                // two apart.
                Exception exception = ExceptionFactory("DeletesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The list cast and deserialization match the synchronous version and run only after
            // the factory check.
            return new MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
            
        }

        /// <summary>
        /// Returns only the list. Use the WithHttpInfo form to see the status code and response
        /// headers.
        /// </summary>
        public List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = GetStudentEarlyLearningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Queries the collection with paging, change-version bounds and key filters. All twelve
        /// arguments are optional, and a call with none sends the bare collection path with no
        /// query string entries.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse< List<NeStudentEarlyLearningProgramAssociation> > GetStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null)
        {

            // The collection path is shared with POST; the HTTP method chosen below is what makes
            // this a read.
            var path = "/ne/studentEarlyLearningProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters become query pairs in the fixed order below, and nulls are skipped. For
            // example, limit 25 and studentUniqueId "S1" give exactly two pairs, limit then
            // studentUniqueId; the other ten arguments add nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is sent just like true; only null leaves it
            // out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is handed over as a DateTime value, and ParameterToKeyValuePairs decides
            // its text form.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only when null; an empty string is still added as a pair.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (earlyLearningSettingDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is added after all query pairs; the order of these map updates does
                // not affect one another.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status comes from RestSharp's HttpStatusCode.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees "GetStudentEarlyLearningProgramAssociations", the name shared
                // with the async version.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The collection body is deserialized as a list; on a factory-raised exception this
            // line is never reached.
            return new MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
            
        }

        /// <summary>
        /// Async wrapper over the filtered listing that returns Data alone.
        /// </summary>
        public async System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>>  GetStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = await GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async version of the filtered listing, with the same twelve optional arguments and the
        /// same query order.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null)
        {

            var path = "/ne/studentEarlyLearningProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same order and null-skipping as the synchronous version. Passing offset 100 and
            // programName "P" sends offset before programName.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool and a nullable DateTime follow the same rule as the numbers: only
            // null is omitted.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // An empty programName is still sent, because the test is against null only.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (earlyLearningSettingDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is set through the indexer, replacing any default entry with the
                // same key.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken from the awaited RestSharp response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociations", response);
                // An exception from the factory faults the returned task, and no list is
                // deserialized.
                if (exception != null) throw exception;
            }

            // Builds the ApiResponse from the status, a header dictionary and the list cast from
            // Deserialize.
            return new MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
            
        }

        /// <summary>
        /// Returns the single deserialized record on its own; an If-None-Match value is passed
        /// through unchanged.
        /// </summary>
        public NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById (string id, string ifNoneMatch = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation> localVarResponse = GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET for one record by id, with an optional If-None-Match header. A null id throws
        /// ApiException 400 before any request is built.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse< NeStudentEarlyLearningProgramAssociation > GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->GetStudentEarlyLearningProgramAssociationsById");

            // The same {id} template as delete and put; the value comes from pathParams below.
            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. An If-None-Match already present among the
            // defaults would make the Add below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes the GET conditional under HTTP rules. Whatever status comes back
            // still passes through ExceptionFactory before the body is read.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token rule is the same as elsewhere; an empty AccessToken adds no header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is cast to int before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is "GetStudentEarlyLearningProgramAssociationsById", matching
                // the async version.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single object, not a list, into Data; the cast fails if Deserialize
            // returns some other type.
            return new MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeStudentEarlyLearningProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(NeStudentEarlyLearningProgramAssociation)));
            
        }

        /// <summary>
        /// Async wrapper that awaits the by-id request and returns only the record.
        /// </summary>
        public async System.Threading.Tasks.Task<NeStudentEarlyLearningProgramAssociation>  GetStudentEarlyLearningProgramAssociationsByIdAsync (string id, string ifNoneMatch = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation> localVarResponse = await GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async version of the by-id GET. The null-id exception is stored in the returned task
        /// rather than thrown at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->GetStudentEarlyLearningProgramAssociationsById");

            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path and header inputs are placed exactly as in the synchronous version: id into
            // pathParams, ifNoneMatch into headerParams.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The Bearer value is computed before awaiting, so it reflects the token at this
                // point.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsById", response);
                // A factory exception ends the task before deserialization.
                if (exception != null) throw exception;
            }

            // A single record is deserialized into Data, as in the synchronous version.
            return new MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeStudentEarlyLearningProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(NeStudentEarlyLearningProgramAssociation)));
            
        }

        /// <summary>
        /// Creates a record with POST and returns nothing, so callers learn of failure only through
        /// exceptions.
        /// </summary>
        public void PostStudentEarlyLearningProgramAssociation (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
             PostStudentEarlyLearningProgramAssociationWithHttpInfo(studentEarlyLearningProgramAssociation);
        }

        /// <summary>
        /// Sends POST to the collection path with the model as the request body produced by
        /// ApiClient.Serialize. A null model throws ApiException 400 before any request is built.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentEarlyLearningProgramAssociationWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PostStudentEarlyLearningProgramAssociation");

            // The same collection path as the listing GET; Method.POST below selects creation.
            var path = "/ne/studentEarlyLearningProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced below by the serialized model.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The model is serialized here, before the network call; if Serialize throws, the
             // exception leaves the method before anything is sent.
             if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyLearningProgramAssociation; // byte array

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is added after the body is prepared, which keeps the request's
                // authentication in step with the current Configuration.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is captured before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets "PostStudentEarlyLearningProgramAssociation"; the async version
                // passes the same name.
                Exception exception = ExceptionFactory("PostStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // The response body is not read, so Data is null and only the status and headers are
            // returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Async wrapper for creation that discards the ApiResponse once the task completes.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentEarlyLearningProgramAssociationAsync (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
             await PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(studentEarlyLearningProgramAssociation);
        }

        /// <summary>
        /// Async version of the POST. A null model faults the returned task with ApiException 400,
        /// and serialization happens before the await.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PostStudentEarlyLearningProgramAssociation");

            var path = "/ne/studentEarlyLearningProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The model is serialized into postBody through ApiClient.Serialize, as in the
             // synchronous POST.
             if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyLearningProgramAssociation; // byte array

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The header is built before CallApiAsync is awaited.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read from the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentEarlyLearningProgramAssociation", response);
                // A factory exception propagates through the task, and no ApiResponse is built.
                if (exception != null) throw exception;
            }

            // Data is null; only the status and headers describe the outcome.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Replaces the record at id and returns nothing. If-Match is optional.
        /// </summary>
        public void PutStudentEarlyLearningProgramAssociation (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
             PutStudentEarlyLearningProgramAssociationWithHttpInfo(id, studentEarlyLearningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUT to the {id} path with both an id and a serialized model. The checks run id first and
        /// then the model, so a call with both null reports the missing id.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentEarlyLearningProgramAssociationWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");
            
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            // The same {id} template as get-by-id and delete.
            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts as null and is filled with the serialized model below.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each input goes to a different part of the request: id into the path, ifMatch into
            // the headers and the model into the body.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // Serialization happens before sending, so a model Serialize cannot handle fails
             // without a request being made.
             if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyLearningProgramAssociation; // byte array

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token rule matches every other operation; an empty AccessToken sends no
                // Authorization from this line.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is captured before the factory decides whether to throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees "PutStudentEarlyLearningProgramAssociation", shared with the
                // async version.
                Exception exception = ExceptionFactory("PutStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; Data is null and only the status and headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Async wrapper for the replacement that discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentEarlyLearningProgramAssociationAsync (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
             await PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(id, studentEarlyLearningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async version of the PUT, with the same order of checks: a null id is reported before a
        /// null model, both through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");
            
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            var path = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id placeholder and the If-Match header are filled exactly as in the synchronous
            // PUT.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // The model becomes postBody through ApiClient.Serialize before the await.
             if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyLearningProgramAssociation; // byte array

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The Bearer value is fixed before the request is awaited.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A returned exception faults the task, and nothing after this block runs.
                Exception exception = ExceptionFactory("PutStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Completes with status and headers only; Data is null because the PUT response body
            // is not read.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
