/*
 * Wraps the term-descriptor HTTP operations as methods on one client object: list, fetch by id,
 * create, replace, delete, and the deletes and keyChanges change feeds. Each request follows the
 * same path. It checks required arguments, copies the default headers, and adds Accept, the
 * operation's path, query and header values, and a bearer token. It then sends through
 * Configuration.ApiClient, passes the raw response to ExceptionFactory, and wraps the status,
 * headers and any deserialized body in an ApiResponse. The plain and Async methods only unwrap
 * Data from the matching WithHttpInfo method. Each sync/async pair repeats the same request
 * building, so any edit must be made in both.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for the termDescriptors endpoints (/ralvobex/termDescriptors). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class TermDescriptorsApi : ITermDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path. Headers and tokens added
        /// later through this instance land on that private object, not on any configuration shared
        /// with other clients.
        /// </summary>
        public TermDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Both constructors overwrite the field initializer's null-returning factory, so
            // responses are checked by the default factory unless the caller assigns another one.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, the client uses whatever Configuration.Default returns.
        /// Headers and tokens then live on that object rather than on this client, so anything else
        /// holding the same Configuration sees changes made through here.
        /// </summary>
        public TermDescriptorsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the BaseUrl of the rest client inside ApiClient, not the string given to the
        /// constructor. A null BaseUrl makes the ToString call throw NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property afresh, several times per call. Assigning a
        /// different Configuration therefore changes the base client, default headers and token for
        /// all later calls.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// A factory that returns null lets every response through unchecked. Both constructors
        /// replace this initial value, so it only shows what an unchecked factory looks like.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate is refused when the property is read, not when it is set,
                // because invoking one would keep only the last handler's result. The throw
                // therefore surfaces inside whichever request method next reads the property. A
                // null factory passes this check and is returned as is.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Assignment is not checked. Combining factories with += succeeds here and only fails,
            // with InvalidOperationException, on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the configuration's dictionary rather than copying it. Callers
        /// cannot edit through the returned view, yet later AddDefaultHeader calls still show up in
        /// it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes to the Configuration object, so the header is copied into every later request
        /// from any client that holds the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// The ApiResponse is discarded, but failures still surface, because the WithHttpInfo call
        /// runs the ExceptionFactory check before returning.
        /// </summary>
        public void DeleteTermDescriptorById(string id, string ifMatch = null)
        {
            DeleteTermDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaiting the WithHttpInfo task lets its exceptions, including the null-id ApiException,
        /// propagate to this caller.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteTermDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteTermDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/termDescriptors/{id}, optionally made conditional by If-Match.
        /// The response body is never read, so the result carries only the status and headers, with
        /// Data set to null.
        /// </summary>
        public ApiResponse<object> DeleteTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected before any request is built, as an ApiException carrying 400,
            // so no call is sent with an unfilled path. An empty string is not caught by this
            // check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->DeleteTermDescriptorById");

            var path = "/ralvobex/termDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied for each call, so the Accept, If-Match and Authorization entries added below
            // never reach the shared defaults. Accept and If-Match are added with Dictionary.Add,
            // so a default header that already holds either key makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this DELETE carries no body.
            Object postBody = null;

            // A content type is still chosen and passed to CallApi even though no body is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value. When it returns null,
            // the request carries only what the default headers hold.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" must match the {id} placeholder in path. The value goes through
            // ParameterToString, like every other scalar parameter in this class.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when a value is given. Under standard HTTP semantics, an ETag from an
            // earlier read makes the delete apply only if the stored resource still matches it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By this point Authorization has been written with the indexer, not with Add. A
            // default Authorization header is therefore replaced by "Bearer " plus the token, and
            // left untouched when AccessToken is null or empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The HttpStatusCode enum is cast to its numeric value; for example, NoContent becomes
            // 204. The value is only used in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;

            // Setting ExceptionFactory to null skips this block entirely, and error responses then
            // return normally as ApiResponse values.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory label its exception. ExceptionFactory is
                // read once for the null test and again here, and both reads run the multicast
                // check.
                Exception exception = ExceptionFactory("DeleteTermDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, so a response that repeats a header name makes
            // ToDictionary throw ArgumentException. Each value is the header's ToString text.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of DeleteTermDescriptorByIdWithHttpInfo. The validation, headers and error
        /// handling must stay identical; only the awaited CallApiAsync differs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeleteTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because this is an async method, the throw is captured into the returned task, so
            // callers see a faulted task rather than a direct throw at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->DeleteTermDescriptorById");

            var path = "/ralvobex/termDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy, so concurrent async requests never add headers to a
            // shared dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Adds the same If-Match header as the sync path. The duplicate-key rule for default
            // headers applies here too.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited without ConfigureAwait, so the rest of the method resumes on the caller's
            // synchronization context when one exists.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the sync path, so a factory cannot tell the
                // two forms apart.
                Exception exception = ExceptionFactory("DeleteTermDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data stays null, matching the sync form, because a delete yields no body here.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns the deleted-item change feed as a bare list, dropping the status and headers.
        /// Use the WithHttpInfo form when response headers are needed.
        /// </summary>
        public List<TrackedChangesRalvoBexTermDescriptorDelete> DeletesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesTermDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Unwraps Data only after the awaited call completes. Any exception from the factory or
        /// from deserialization propagates through this await.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesTermDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries GET /ralvobex/termDescriptors/deletes. Every argument is optional and each null
        /// one is left out, so a call with no arguments sends only the defaults, Accept and any
        /// token.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // No body: all filters travel in the query list or in headers.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null values produce query pairs, so offset 0 still adds an offset entry
            // while a null limit adds nothing. The pairs come from whatever
            // ParameterToKeyValuePairs returns for each name.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The minimum and maximum change versions are appended independently, so either bound
            // may be sent alone. This method does not compare the two.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is still sent, because only null skips the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot id travels as a header, not in the query. Add throws ArgumentException
            // if the default headers already hold Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent as GET with a null body. The path has no placeholders, so pathParams stays
            // empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the response before any deserialization, so a rejected response
                // never reaches Deserialize.
                Exception exception = ExceptionFactory("DeletesTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // The result of Deserialize is cast to the list type. A null result passes the cast
            // and becomes null Data, while an object of another type raises InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTermDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTermDescriptorDelete>)));
        }

        /// <summary>
        /// Mirrors DeletesTermDescriptorsWithHttpInfo parameter for parameter. Keep the query names
        /// and their order in step with it.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>>> DeletesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors/deletes";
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

            // Pairs are appended to queryParams in a fixed order, offset first, the same order as
            // the sync method.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The Snapshot-Identifier header follows the same rule as in the sync form: it is
            // added only when non-null, and Add fails on a duplicate default key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The send is awaited, so the status, factory check and deserialization all run after
            // the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown from the continuation and faults
                // the returned task.
                Exception exception = ExceptionFactory("DeletesTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization uses the same target type as the sync form, so both forms return
            // equal Data for the same response.
            return new ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTermDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTermDescriptorDelete>)));
        }

        /// <summary>
        /// Lists term descriptors and returns only Data. Paging and change-version filters pass
        /// straight through to the WithHttpInfo form.
        /// </summary>
        public List<RalvoBexTermDescriptor> GetTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null)
        {
            return GetTermDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, termDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the full response, then hands back its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexTermDescriptor>> GetTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null)
        {
            return (await GetTermDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, termDescriptorId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET /ralvobex/termDescriptors with the same paging and change-version filters as the two
        /// feeds, plus termDescriptorId as one more optional query filter.
        /// </summary>
        public ApiResponse<List<RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors";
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

            // Offset and limit follow the null-skipping rule used throughout: only non-null values
            // are added.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike id in the by-id calls, termDescriptorId is a nullable int sent in the query,
            // not placed in the path.
            if (termDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptorId", termDescriptorId)); // query parameter
            // Added last, after all query pairs, and only when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET, so the calling thread blocks until CallApi returns.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the operation name GetTermDescriptors, which both the sync and async forms
                // pass to the factory.
                Exception exception = ExceptionFactory("GetTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // Data is cast to List<RalvoBexTermDescriptor>. A null deserialization result becomes
            // null Data rather than an empty list.
            return new ApiResponse<List<RalvoBexTermDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTermDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTermDescriptor>)));
        }

        /// <summary>
        /// Async copy of GetTermDescriptorsWithHttpInfo. The seven parameters must keep the same
        /// names, defaults and order in both forms.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors";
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
            // Query filter identical to the sync form. The query name "termDescriptorId" must
            // match the one used there.
            if (termDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptorId", termDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits CallApiAsync with the same path, method and parameter collections that the
            // sync version passes to CallApi.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A multicast factory throws InvalidOperationException here, when the property is
                // read, and that exception faults the task.
                Exception exception = ExceptionFactory("GetTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // Builds the same ApiResponse shape as the sync method.
            return new ApiResponse<List<RalvoBexTermDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTermDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTermDescriptor>)));
        }

        /// <summary>
        /// Returns the single descriptor, unwrapped from the WithHttpInfo result.
        /// </summary>
        public RalvoBexTermDescriptor GetTermDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetTermDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form. A null id surfaces as a faulted task from the awaited call.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetTermDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET /ralvobex/termDescriptors/{id} with optional If-None-Match and Snapshot-Identifier
        /// headers. The id is a string placed in the path.
        /// </summary>
        public ApiResponse<RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only null is refused. Any non-null string, empty included, is formatted into the
            // path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->GetTermDescriptorsById");

            var path = "/ralvobex/termDescriptors/{id}";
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

            // Fills the {id} placeholder by name, through ParameterToString.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Standard conditional GET: sending a stored ETag lets the server reply that the copy
            // is unchanged instead of resending it. What such a reply becomes here depends on
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers can be sent together, and each is added only when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses the same path string as Delete and Put; only the HTTP method sets them apart.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the raw response, including any conditional-GET status,
                // before Deserialize runs.
                Exception exception = ExceptionFactory("GetTermDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single deserialized object is cast to RalvoBexTermDescriptor. A null result
            // yields null Data.
            return new ApiResponse<RalvoBexTermDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTermDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTermDescriptor)));
        }

        /// <summary>
        /// Async mirror of the by-id GET. Keep the header names and the null checks identical to
        /// the sync version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Thrown before the first await, so the exception is stored in the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->GetTermDescriptorsById");

            var path = "/ralvobex/termDescriptors/{id}";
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

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same If-None-Match handling as the sync form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send. headerParams belongs to this call alone, so concurrent calls do not
            // interfere.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync form, so one factory handles both.
                Exception exception = ExceptionFactory("GetTermDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the deserialized descriptor, matching the sync result.
            return new ApiResponse<RalvoBexTermDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTermDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTermDescriptor)));
        }

        /// <summary>
        /// Returns the key-change feed for term descriptors, unwrapped from the WithHttpInfo
        /// result.
        /// </summary>
        public List<TrackedChangesRalvoBexTermDescriptorKeyChange> KeyChangesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesTermDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesTermDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET /ralvobex/termDescriptors/keyChanges. It uses the same filter set and order as the
        /// deletes feed and differs only in path, operation name and result element type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors/keyChanges";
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

            // The paging pairs are built the same way as in the deletes feed, so both feeds take
            // identical arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds narrow the feed, and each is sent only when given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Optional snapshot header, with the same duplicate-key rule as the other
            // Snapshot-Identifier headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET through CallApi, with an empty body and no path parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the operation name KeyChangesTermDescriptors.
                Exception exception = ExceptionFactory("KeyChangesTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // Data is cast to a list of TrackedChangesRalvoBexTermDescriptorKeyChange. Any other
            // deserialized type raises InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTermDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTermDescriptorKeyChange>)));
        }

        /// <summary>
        /// Async copy of KeyChangesTermDescriptorsWithHttpInfo. Changes to the query names belong
        /// in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>>> KeyChangesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/termDescriptors/keyChanges";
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

            // Same query-building order as the sync form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited send resumes on the captured context, if one exists, before the status
            // is read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A factory exception faults the returned task instead of being thrown directly at
                // the caller.
                Exception exception = ExceptionFactory("KeyChangesTermDescriptors", response);
                if (exception != null) throw exception;
            }

            // Matches the sync return shape exactly.
            return new ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTermDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTermDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates a descriptor and ignores the response entirely. Headers returned by the server
        /// are only available through PostTermDescriptorWithHttpInfo.
        /// </summary>
        public void PostTermDescriptor(RalvoBexTermDescriptor termDescriptor)
        {
            PostTermDescriptorWithHttpInfo(termDescriptor);
        }

        /// <summary>
        /// Async form. It completes once the POST has been sent and checked by the factory.
        /// </summary>
        public async System.Threading.Tasks.Task PostTermDescriptorAsync(RalvoBexTermDescriptor termDescriptor)
        {
            await PostTermDescriptorAsyncWithHttpInfo(termDescriptor);
        }

        /// <summary>
        /// POST /ralvobex/termDescriptors with the descriptor serialized as the request body. Data
        /// in the result is always null.
        /// </summary>
        public ApiResponse<object> PostTermDescriptorWithHttpInfo(RalvoBexTermDescriptor termDescriptor)
        {
            // A null model is rejected with a 400 ApiException before anything is serialized or
            // sent.
            if (termDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'termDescriptor' when calling TermDescriptorsApi->PostTermDescriptor");

            var path = "/ralvobex/termDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // application/json is the only content type offered and the only one accepted, and it
            // is passed to CallApi alongside the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ApiClient.Serialize turns the model into the request body, so CallApi receives the
            // serialized form, not the object.
            if (termDescriptor != null && termDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(termDescriptor); // http body (model) parameter
            else
                postBody = termDescriptor; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST is the only method in this class that sends to the collection path with a body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Factory check under the name PostTermDescriptor, run before the result is built.
                Exception exception = ExceptionFactory("PostTermDescriptor", response);
                if (exception != null) throw exception;
            }

            // No Deserialize call: only the status and headers come back.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostTermDescriptorWithHttpInfo, with identical validation and
        /// serialization.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PostTermDescriptorAsyncWithHttpInfo(RalvoBexTermDescriptor termDescriptor)
        {
            // Captured into the task, like every argument check in the async methods.
            if (termDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'termDescriptor' when calling TermDescriptorsApi->PostTermDescriptor");

            var path = "/ralvobex/termDescriptors";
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

            // The body is serialized before the await, so later changes to the model object do not
            // affect this request.
            if (termDescriptor != null && termDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(termDescriptor); // http body (model) parameter
            else
                postBody = termDescriptor; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST through CallApiAsync.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync POST.
                Exception exception = ExceptionFactory("PostTermDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers, with null Data.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the descriptor stored under id. The optional ifMatch guards against overwriting
        /// a changed copy.
        /// </summary>
        public void PutTermDescriptor(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null)
        {
            PutTermDescriptorWithHttpInfo(id, termDescriptor, ifMatch);
        }

        /// <summary>
        /// Async form that awaits the WithHttpInfo call and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutTermDescriptorAsync(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null)
        {
            await PutTermDescriptorAsyncWithHttpInfo(id, termDescriptor, ifMatch);
        }

        /// <summary>
        /// PUT to /ralvobex/termDescriptors/{id}. Both id and body are required and are checked in
        /// that order, so when both are null the exception names id.
        /// </summary>
        public ApiResponse<object> PutTermDescriptorWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->PutTermDescriptor");
            // The second check runs only after id has passed the first.
            if (termDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'termDescriptor' when calling TermDescriptorsApi->PutTermDescriptor");

            var path = "/ralvobex/termDescriptors/{id}";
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

            // The path id and the body are separate inputs, and nothing here compares the id with
            // any identifier inside the model.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (termDescriptor != null && termDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(termDescriptor); // http body (model) parameter
            else
                postBody = termDescriptor; // byte array
            // If-Match is added after the body is serialized; the order does not change the
            // request. Passing an ETag limits the replace to a copy that has not changed since it
            // was read.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent as PUT with the serialized body, the filled path and the conditional header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the response counts as a failure, using the name
                // PutTermDescriptor.
                Exception exception = ExceptionFactory("PutTermDescriptor", response);
                if (exception != null) throw exception;
            }

            // Like Delete and Post, Data is null because no body is deserialized.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async copy of PutTermDescriptorWithHttpInfo. Keep the argument checks, their order and
        /// the header handling the same.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutTermDescriptorAsyncWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null)
        {
            // Thrown before the first await and surfaced as a faulted task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TermDescriptorsApi->PutTermDescriptor");
            if (termDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'termDescriptor' when calling TermDescriptorsApi->PutTermDescriptor");

            var path = "/ralvobex/termDescriptors/{id}";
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

            // Path id filled the same way as in the sync PUT.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (termDescriptor != null && termDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(termDescriptor); // http body (model) parameter
            else
                postBody = termDescriptor; // byte array
            // Optional If-Match. The duplicate-key rule for default headers applies here too.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT through CallApiAsync.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the sync PUT.
                Exception exception = ExceptionFactory("PutTermDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, matching the sync form.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
