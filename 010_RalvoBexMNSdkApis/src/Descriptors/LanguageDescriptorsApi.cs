/*
 * Wraps the HTTP operations on language descriptor resources: listing, fetching by id, creating,
 * replacing and deleting, plus reading the deletes and keyChanges feeds. Each WithHttpInfo method
 * follows one pattern. It checks any required arguments, copies the configured default headers,
 * and adds Accept, optional query and header values and a Bearer token. It then sends the request
 * through Configuration.ApiClient, hands the raw response to ExceptionFactory, and wraps the
 * status, headers and any deserialized body in an ApiResponse. The plain and Async forms delegate
 * to these methods and keep only Data, or nothing. Configuration and ExceptionFactory are read on
 * each call, so replacing either affects only later requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for the languageDescriptors endpoints (/ralvobex/languageDescriptors). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class LanguageDescriptorsApi : ILanguageDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path instead of using
        /// Configuration.Default. The exception factory is set to the library default, replacing
        /// the null-returning field initializer.
        /// </summary>
        public LanguageDescriptorsApi(String basePath)
        {
            // BasePath is set here, but GetBasePath later reads the URL from the ApiClient's
            // RestClient, not from this property.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with an explicit null, falls back to Configuration.Default instead
        /// of building a new configuration. Headers and tokens are then read from that object on
        /// every request.
        /// </summary>
        public LanguageDescriptorsApi(Configuration configuration = null)
        {
            // The null-coalescing operator makes passing null the same as passing nothing, so
            // Configuration is never left null by this constructor.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the address from ApiClient.RestClient.BaseUrl rather than from
        /// Configuration.BasePath. The result reflects whatever the ApiClient was built with, as a
        /// string produced by the URL's ToString.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read at the start of every request, so assigning a different Configuration redirects
        /// later calls to its client, headers and token. Every request method and helper here
        /// dereferences it, so it must not be null.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for every response, which means no error is raised. Both
        /// constructors overwrite it with DefaultExceptionFactory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Callers may assign null to switch error mapping off entirely, because each request
        /// method tests the property for null before invoking it.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one entry in its invocation list, and
                // invoking it would return only the last delegate's result. The getter therefore
                // rejects it. Example: after assigning f1 + f2, every request throws
                // InvalidOperationException here, after the HTTP call has already been made.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary is a wrapper, not a copy. Writes through it throw
        /// NotSupportedException, while later AddDefaultHeader calls still show up in the returned
        /// view.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Stores the header in the Configuration object, so it is copied into every later request
        /// from this instance, and from any other API object sharing that Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse. Failures still surface as exceptions, either from the id check
        /// or from the ExceptionFactory.
        /// </summary>
        public void DeleteLanguageDescriptorById(string id, string ifMatch = null)
        {
            DeleteLanguageDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo method and drops its result, so the returned Task carries
        /// only completion or an exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteLanguageDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. When ifMatch is given it goes out as If-Match, the
        /// standard HTTP precondition header that lets a server refuse the change if the stored
        /// entity tag differs. No body is deserialized, so Data is null.
        /// </summary>
        public ApiResponse<Object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Checked before anything is built, so this 400 is raised locally and no request is
            // sent. Only null is rejected; an empty string passes.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->DeleteLanguageDescriptorById");

            // The key used in pathParams below is id, matching the {id} placeholder in this
            // template.
            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults so that headers added for this call, such as Accept,
            // If-Match and Authorization, never write back into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is chosen from a single JSON candidate and passed to CallApi, even
            // though this DELETE has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Dictionary.Add throws ArgumentException if the default headers already hold an
            // Accept key. The Authorization step further down uses the indexer instead, which
            // overwrites any existing value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id to its string form before it is stored for the
            // path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when supplied. Like Accept, this uses Add, so a default header named
            // If-Match makes this line throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocks until a response arrives. The cast expects CallApi to return a RestSharp
            // IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts HttpStatusCode to its number, for example NoContent becomes 204, which the
            // ApiResponse then carries.
            int statusCode = (int)response.StatusCode;

            // Reading the property runs its getter, so a multicast factory throws here after the
            // request has been sent.
            if (ExceptionFactory != null)
            {
                // The operation name lets one factory shape its message per call. A null result
                // means the response is accepted and the method continues.
                Exception exception = ExceptionFactory("DeleteLanguageDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, so a response with two headers of the same name
            // makes ToDictionary throw ArgumentException. Data is null because this call yields no
            // model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Performs the same steps as DeleteLanguageDescriptorByIdWithHttpInfo but sends through
        /// CallApiAsync. Because this is an async method, a missing-id ApiException is stored in
        /// the returned Task instead of being thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->DeleteLanguageDescriptorById");

            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call here as well, so concurrent async requests do not
            // share one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaiting frees the calling thread while the request is in flight. The cast, status
            // conversion and error check that follow match the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The check runs after the await, so an error response faults the returned Task rather
            // than throwing synchronously.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteLanguageDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The header dictionary is built exactly as in the sync version, with the same
            // duplicate-name rule.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of deletion records, dropping the status code and
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexLanguageDescriptorDelete> DeletesLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesLanguageDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Unwraps Data after awaiting, so a null list from deserialization reaches the caller as
        /// null.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesLanguageDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed with GET. Every filter is optional, and only values the caller
        /// sets are sent. Calling with no arguments therefore sends a bare request and leaves
        /// paging and version defaults to the server. No argument is required, so there is no
        /// validation step.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed route with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/languageDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Worked example: offset 0 and limit 25 add two pairs, offset=0 and limit=25. A value
            // of 0 is still sent, because the test is for null, not zero.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change versions are long?, so values beyond int range pass through. Each bound is
            // added on its own, with no comparison between them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is sent just like true. Only null leaves it out of
            // the query string.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not in the query string. It is added with
            // Add, so a default header with the same name makes this line throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null postBody; the filters travel only in queryParams and headers.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory sees the response before any deserialization, so an error it maps is
            // raised without the body being parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize converts the body into a List of
            // TrackedChangesRalvoBexLanguageDescriptorDelete. The direct cast passes a null result
            // through as null Data but throws InvalidCastException if an object of another type
            // comes back.
            return new ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageDescriptorDelete>)));
        }

        /// <summary>
        /// Mirrors DeletesLanguageDescriptorsWithHttpInfo step for step, with CallApiAsync in place
        /// of CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/languageDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The same null-only tests apply, so offset 0 and totalCount false are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is again added with Add, with the same duplicate-name rule as
            // the sync path.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is awaited before the status and headers are read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the exception check, as in the sync twin.
            return new ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageDescriptorDelete>)));
        }

        /// <summary>
        /// Returns only the list of descriptors from the WithHttpInfo call.
        /// </summary>
        public List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null)
        {
            return GetLanguageDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, languageDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the full response and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null)
        {
            return (await GetLanguageDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, languageDescriptorId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds the same query as the deletes feed plus an optional languageDescriptorId filter,
        /// and sends it to the collection path itself rather than to a sub-route.
        /// </summary>
        public ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null)
        {

            // This path is shared with PostLanguageDescriptor; the HTTP method (GET here, POST
            // there) is what separates the two operations.
            var path = "/ralvobex/languageDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null-only tests mean an explicit 0 for offset or limit is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // languageDescriptorId is an int sent in the query string, unlike the string id that
            // the by-id methods place in the path. Example: languageDescriptorId 5 adds
            // languageDescriptorId=5 alongside any paging pairs.
            if (languageDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageDescriptorId", languageDescriptorId)); // query parameter
            // As in the other list calls, Add makes this throw if the defaults already include
            // Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent synchronously with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize converts the body into a List of RalvoBexLanguageDescriptor. A null
            // result becomes null Data, while a result of another type fails the cast.
            return new ApiResponse<List<RalvoBexLanguageDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLanguageDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLanguageDescriptor>)));
        }

        /// <summary>
        /// Same filters and ordering as GetLanguageDescriptorsWithHttpInfo, with the request
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/languageDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The optional id filter is added under the same null rule as in the sync version.
            if (languageDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageDescriptorId", languageDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is awaited before any response handling.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization follows the exception check, so a rejected response is never parsed.
            return new ApiResponse<List<RalvoBexLanguageDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLanguageDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLanguageDescriptor>)));
        }

        /// <summary>
        /// Returns just the single deserialized descriptor.
        /// </summary>
        public RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetLanguageDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo call and keeps only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetLanguageDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one descriptor by its string id. ifNoneMatch goes out as If-None-Match, the
        /// standard conditional-GET header whose match lets a server answer 304 Not Modified.
        /// snapshotIdentifier is sent as a header, as in the list calls.
        /// </summary>
        public ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The id is validated before anything is built, so a null id never reaches the
            // network.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->GetLanguageDescriptorsById");

            // Same template as delete and put; pathParams supplies the id value.
            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id goes into the path, while both optional values below go into headers.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when supplied; a default header with the same name makes Add throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body and no query parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLanguageDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single RalvoBexLanguageDescriptor. An empty or null
            // result passes the cast as null Data.
            return new ApiResponse<RalvoBexLanguageDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLanguageDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLanguageDescriptor)));
        }

        /// <summary>
        /// Async form of the by-id fetch. Its id check faults the returned Task rather than
        /// throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->GetLanguageDescriptorsById");

            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is converted and stored for the path, as in the sync version.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send; handling afterwards matches the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLanguageDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization follows the error check.
            return new ApiResponse<RalvoBexLanguageDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLanguageDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLanguageDescriptor)));
        }

        /// <summary>
        /// Returns only the list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexLanguageDescriptorKeyChange> KeyChangesLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesLanguageDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the full response and unwraps its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesLanguageDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the keyChanges feed. Its filters, paging and snapshot header are handled exactly
        /// like the deletes feed, but results are deserialized as key-change records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed sub-route of the collection, with no placeholders.
            var path = "/ralvobex/languageDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the other feeds, only null leaves a filter out; offset 0 is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is added with Add, so a duplicate default header throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent synchronously with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body becomes a List of TrackedChangesRalvoBexLanguageDescriptorKeyChange. A null
            // result is passed on as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesLanguageDescriptorsWithHttpInfo, with the same query building.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>> KeyChangesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/languageDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is awaited before the status and headers are read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLanguageDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory has accepted the response.
            return new ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates a descriptor and returns nothing. Any status or response headers are reachable
        /// only through PostLanguageDescriptorWithHttpInfo.
        /// </summary>
        public void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor)
        {
            PostLanguageDescriptorWithHttpInfo(languageDescriptor);
        }

        /// <summary>
        /// Awaits the full call and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor)
        {
            await PostLanguageDescriptorAsyncWithHttpInfo(languageDescriptor);
        }

        /// <summary>
        /// POSTs to the collection path. The model is the only input; there are no path, query or
        /// optional headers.
        /// </summary>
        public ApiResponse<Object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor)
        {
            // A null model is rejected locally with a 400 before serialization or sending.
            if (languageDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'languageDescriptor' when calling LanguageDescriptorsApi->PostLanguageDescriptor");

            // Same path as the list GET; only the HTTP method differs.
            var path = "/ralvobex/languageDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model argument is serialized by ApiClient.Serialize, and the resulting payload
            // becomes the request body.
            if (languageDescriptor != null && languageDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(languageDescriptor); // http body (model) parameter
            else
                postBody = languageDescriptor; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Unlike the GET calls, postBody is non-null here and is sent with the JSON content
            // type selected above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostLanguageDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is null. The status code and headers are the only
            // results.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create, with the same validation and serialization as the sync method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor)
        {
            if (languageDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'languageDescriptor' when calling LanguageDescriptorsApi->PostLanguageDescriptor");

            var path = "/ralvobex/languageDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized before the await, so an error in serialization surfaces
            // before any request is sent.
            if (languageDescriptor != null && languageDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(languageDescriptor); // http body (model) parameter
            else
                postBody = languageDescriptor; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST carrying the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostLanguageDescriptor", response);
                if (exception != null) throw exception;
            }

            // As in the sync version, only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces a descriptor and returns nothing; the response is available through
        /// PutLanguageDescriptorWithHttpInfo.
        /// </summary>
        public void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null)
        {
            PutLanguageDescriptorWithHttpInfo(id, languageDescriptor, ifMatch);
        }

        /// <summary>
        /// Awaits the full call and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null)
        {
            await PutLanguageDescriptorAsyncWithHttpInfo(id, languageDescriptor, ifMatch);
        }

        /// <summary>
        /// Replaces the descriptor at the item path. The id and the body are both required and are
        /// checked in that order, so when both are null the error names id. ifMatch is added as
        /// If-Match, the standard precondition header for a conditional update.
        /// </summary>
        public ApiResponse<Object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->PutLanguageDescriptor");
            // Also checked locally, so a missing body never produces a PUT.
            if (languageDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'languageDescriptor' when calling LanguageDescriptorsApi->PutLanguageDescriptor");

            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the path placeholder, while the model becomes the body below.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized by ApiClient.Serialize into the request body, exactly as in
            // the create call.
            if (languageDescriptor != null && languageDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(languageDescriptor); // http body (model) parameter
            else
                postBody = languageDescriptor; // byte array
            // Added after the body is prepared; Add throws if the default headers already contain
            // If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying both the path id and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutLanguageDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace. Its two argument checks fault the returned Task rather than throwing at
        /// the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LanguageDescriptorsApi->PutLanguageDescriptor");
            if (languageDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'languageDescriptor' when calling LanguageDescriptorsApi->PutLanguageDescriptor");

            var path = "/ralvobex/languageDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id and body are prepared in the same order as in the sync version.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (languageDescriptor != null && languageDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(languageDescriptor); // http body (model) parameter
            else
                postBody = languageDescriptor; // byte array
            // Optional precondition header, with the same duplicate-name rule.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT, after which handling matches the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutLanguageDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
