/*
 * Wraps the REST operations under /ralvobex/studentCharacteristicDescriptors: listing items,
 * fetching one by id, reading the /deletes and /keyChanges sub-paths, and creating, replacing and
 * deleting an item. Each operation comes in four forms: a plain call that returns only the body or
 * nothing, a WithHttpInfo call that also returns status and headers, and async versions of both,
 * where the plain forms only forward to the WithHttpInfo ones. Every WithHttpInfo method starts
 * its headers from a copy of Configuration.DefaultHeader, adds Accept, per-call headers and a
 * Bearer token, and hands everything to Configuration.ApiClient. The raw response then goes
 * through ExceptionFactory, and a non-null result is thrown before status, headers and any
 * deserialized body are wrapped in an ApiResponse. Configuration and the exception factory are the
 * only instance state the calls share.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Every operation reads Configuration and ExceptionFactory afresh while it runs instead of
    /// capturing them at construction, so assigning either property changes the behaviour of calls
    /// made afterwards.
    /// </summary>
    public class StudentCharacteristicDescriptorsApi : IStudentCharacteristicDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// Backing store for ExceptionFactory. Its initial lambda returns null for any response,
        /// which means no exception is raised, but both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds its own Configuration from a base path instead of using Configuration.Default, so
        /// headers, token and client settings start out separate from the default instance.
        /// </summary>
        public StudentCharacteristicDescriptorsApi(String basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // Assigned through the property setter. The getter's multicast check runs only when
            // the factory is read later, not here.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or nothing, selects Configuration.Default; any other instance is stored as
        /// given and used directly for every call.
        /// </summary>
        public StudentCharacteristicDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from a BasePath property.
        /// The result therefore reflects the client that requests actually go through, and it fails
        /// with NullReferenceException if ApiClient or RestClient is null.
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
        /// Must be non-null and hold a non-null ApiClient before any operation runs, because each
        /// one dereferences Configuration.DefaultHeader and Configuration.ApiClient without checks.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Hook that turns an HTTP response into an exception. Each operation passes its own name
        /// and the raw response, and throws whatever non-null exception comes back.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built by combining several handlers returns only the last handler's
                // result when invoked, so one factory's exception could be hidden by another's
                // null. Reading the property therefore rejects any delegate with more than one
                // target.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The getter is read inside every operation after the HTTP call returns. A
                    // combined delegate therefore makes each call throw here even though the
                    // request has already been sent.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and turns off the error check in every operation. With it, error
            // responses come back as normal ApiResponse objects, and the list and single-item
            // calls still try to deserialize their bodies.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view wrapped around Configuration.DefaultHeader rather than a copy.
        /// Entries added to the configuration later show up through the returned object, but
        /// callers cannot write through it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader. The header therefore lands in the shared
        /// configuration and goes out on every later call from any API object that uses the same
        /// Configuration.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends the DELETE and discards the ApiResponse. Failures still surface as exceptions from
        /// the argument check or from ExceptionFactory.
        /// </summary>
        public void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null)
        {
            DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one item by id. ifMatch, when given, is sent as an If-Match header. The result
        /// carries status and headers, and its data is always null.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->DeleteStudentCharacteristicDescriptorById");

            // The {id} token is matched by the "id" entry added to pathParams further down, which
            // ApiClient uses to build the final path.
            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy so that per-call headers such as Accept, If-Match and
            // Authorization never get written back into Configuration.DefaultHeader. Because it is
            // a copy, anything already in DefaultHeader is also sent with this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The only candidate is "application/json". The chosen value goes to CallApi even
            // though a DELETE here sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added with Dictionary.Add. If DefaultHeader already holds an exactly
            // matching "Accept" key, that call throws ArgumentException before any request is
            // made.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies an ETag value. Like Accept, it is added with Add,
            // so an "If-Match" entry already in DefaultHeader makes the call throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer instead of Add, so a default Authorization header is
                // overwritten rather than causing a duplicate-key exception. A null or empty
                // AccessToken sends no Authorization header at all, or leaves any default one
                // untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Read before the factory check so that the same value feeds the returned ApiResponse.
            // The cast below turns the enum into its number, for example HttpStatusCode.NoContent
            // becomes 204.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its message. A null return
                // means the response is accepted as it is.
                Exception exception = ExceptionFactory("DeleteStudentCharacteristicDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Builds a name-to-value map of the response headers with Enumerable.ToDictionary,
            // which throws ArgumentException if two headers share the same name. No body is
            // deserialized for a delete.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async variant and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Same request as the synchronous delete, but CallApiAsync is awaited. Because the method
        /// is async, the 400 ApiException for a null id is stored in the returned Task and only
        /// surfaces when that Task is awaited, not when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->DeleteStudentCharacteristicDescriptorById");

            // Same {id} template as the synchronous delete, filled from pathParams.
            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy for each call, so concurrent async calls on one instance do not share
            // header dictionaries.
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
            // Optional concurrency header. It is omitted when null, and an empty string is still
            // sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Reads AccessToken at this point, after the earlier steps, so a token changed on
                // the shared Configuration before this line is the one that gets sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            HttpStatusCode status = response.StatusCode;


            // The factory is read after the awaited call completes, so a multicast delegate
            // assigned in the meantime makes this throw InvalidOperationException.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCharacteristicDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only. As in the sync form, a repeated response header
            // name makes ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the WithHttpInfo call, dropping status and
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// GET on the /deletes sub-path. Every argument is optional and no argument check can throw
        /// before the request is sent.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // No path placeholder here, so pathParams stays empty.
            var path = "/ralvobex/studentCharacteristicDescriptors/deletes";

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

            // Each filter is added only when it has a value, and null is what leaves it out. For
            // example, offset 0, limit 25 and totalCount false are all sent as pairs in that
            // order, offset, limit, then totalCount, while a null minChangeVersion adds nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long? values and go through the same
            // ParameterToKeyValuePairs path as the int paging arguments.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // snapshotIdentifier travels as a header, not a query pair. It is added with Add, so a
            // "Snapshot-Identifier" key already in DefaultHeader makes the call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Only this status is kept. The factory below decides whether it counts as a failure.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // The factory receives the response before any deserialization, so it can reject
                // an error body before the cast to the list type is attempted.
                Exception exception = ExceptionFactory("DeletesStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize turns the body into an object, and the cast to the list type
            // fails with InvalidCastException if it returns anything else.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>)));
        }

        /// <summary>
        /// The awaited ApiResponse is unwrapped to its Data. The parentheses make the await finish
        /// before .Data is read.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Asynchronous twin of DeletesStudentCharacteristicDescriptorsWithHttpInfo. It uses the
        /// same query and header rules and differs only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentCharacteristicDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of DefaultHeader, so the Snapshot-Identifier and Authorization
            // entries set below stay local to this request.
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

            // Same ordering as the sync form: only non-null filters produce query pairs, appended
            // in offset, limit, minChangeVersion, maxChangeVersion, totalCount order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header parameter here as well, added only when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous variant, so a factory cannot
                // tell the two apart by name.
                Exception exception = ExceptionFactory("DeletesStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers and body come from the same response object, and deserialization runs only
            // if the factory returned null or is unset.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>)));
        }

        /// <summary>
        /// Plain list call that returns just the deserialized items.
        /// </summary>
        public List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {
            return GetStudentCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentCharacteristicDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// GET on the collection path itself. It accepts the same paging and change-version filters
        /// as /deletes plus an optional studentCharacteristicDescriptorId.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {
            // The same path string is used for POST further down, and the HTTP method is what
            // separates listing from creating.
            var path = "/ralvobex/studentCharacteristicDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header copy isolates this call's Snapshot-Identifier, Accept and Authorization
            // from the shared configuration.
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

            // Query pairs build up in argument order. Calling with only limit 10 and
            // studentCharacteristicDescriptorId 3, for instance, yields the limit pairs followed
            // by the studentCharacteristicDescriptorId pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The id filter is an int? query value, unlike the string id used in the path of the
            // by-id operations.
            if (studentCharacteristicDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentCharacteristicDescriptorId", studentCharacteristicDescriptorId)); // query parameter
            // Header rather than query. Omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Kept for the ApiResponse, and the factory sees the full response either way.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // A non-null exception aborts the call before the body is deserialized.
                Exception exception = ExceptionFactory("GetStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of RalvoBexStudentCharacteristicDescriptor and
            // cast. Headers are mapped first, so a duplicate header name fails the call before
            // deserialization.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexStudentCharacteristicDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCharacteristicDescriptor>)));
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentCharacteristicDescriptorId, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Same request shape as GetStudentCharacteristicDescriptorsWithHttpInfo, sent through
        /// CallApiAsync. No argument can fail before the network call.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentCharacteristicDescriptors";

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
            // As in the other GETs, a JSON content type is chosen and passed even though postBody
            // stays null.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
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
            // Included only when the caller gives a value. The value 0 is still sent.
            if (studentCharacteristicDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentCharacteristicDescriptorId", studentCharacteristicDescriptorId)); // query parameter
            // Added with Dictionary.Add, so a matching default header key makes this throw
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Captured after the await, once the response is complete.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Same factory contract: a null result lets the response through.
                Exception exception = ExceptionFactory("GetStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // Wraps the awaited response with its numeric status, a header map and the
            // deserialized list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexStudentCharacteristicDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCharacteristicDescriptor>)));
        }

        /// <summary>
        /// Fetches one item and returns only the deserialized object.
        /// </summary>
        public RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentCharacteristicDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// GET of one item by id. ifNoneMatch is sent as If-None-Match and snapshotIdentifier as
        /// Snapshot-Identifier, and both are omitted when null.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->GetStudentCharacteristicDescriptorsById");

            // The {id} placeholder is filled from the "id" entry in pathParams.
            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so that the conditional and snapshot headers below never reach
            // Configuration.DefaultHeader.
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
            // Accept is negotiated from a single JSON entry and added with Add, so a duplicate key
            // from the defaults throws.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Lets the caller pass a previously seen ETag. It is added with Add, so a default
            // "If-None-Match" entry causes an ArgumentException.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers can be present at once. They are added in this order, after
            // Accept.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Recorded before the factory check so the returned ApiResponse carries it.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // With the default factory or any custom one, the response is judged here, before
                // any body parsing.
                Exception exception = ExceptionFactory("GetStudentCharacteristicDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a single RalvoBexStudentCharacteristicDescriptor, unlike the
            // list operations.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCharacteristicDescriptor>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexStudentCharacteristicDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCharacteristicDescriptor)));
        }

        /// <summary>
        /// Awaits the by-id WithHttpInfo call and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Async version of the by-id GET. A null id becomes a faulted Task carrying a 400
        /// ApiException, raised before any request is built.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->GetStudentCharacteristicDescriptorsById");

            // Same template as the synchronous by-id call.
            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh header dictionary for each call, seeded from the defaults.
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
            // Conditional header. It is sent only when ifNoneMatch is not null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot selection header. It is sent only when snapshotIdentifier is not null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Taken from the completed async response.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Reuses the synchronous operation name when asking the factory for an exception.
                Exception exception = ExceptionFactory("GetStudentCharacteristicDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single object. With ExceptionFactory set to null, an error body is
            // also fed to Deserialize here.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCharacteristicDescriptor>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexStudentCharacteristicDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCharacteristicDescriptor)));
        }

        /// <summary>
        /// Returns only the list from the /keyChanges call.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange> KeyChangesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// GET on the /keyChanges sub-path. It takes the same optional filters as /deletes, with no
        /// id filter.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // A literal path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/studentCharacteristicDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps Snapshot-Identifier and Authorization local to this request.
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

            // Same null-skip rule as the other list calls. Passing only minChangeVersion 100 and
            // maxChangeVersion 200 yields exactly those two sets of pairs, in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Added with Add, so it throws if the default headers already contain this exact key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Stored for the ApiResponse returned below.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // The factory sees the raw response before the list is deserialized.
                Exception exception = ExceptionFactory("KeyChangesStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list element type is the key-change model. A Deserialize result of any other
            // type fails the cast.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>)));
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Async twin of KeyChangesStudentCharacteristicDescriptorsWithHttpInfo, differing only in
        /// awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>>> KeyChangesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentCharacteristicDescriptors/keyChanges";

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

            // Only supplied filters become query pairs, keeping argument order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header when present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Same name string as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStudentCharacteristicDescriptors", response);
                if (exception != null) throw exception;
            }

            // Wraps status, a header map and the deserialized key-change list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates an item and discards the ApiResponse. Errors still surface as exceptions.
        /// </summary>
        public void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor)
        {
            PostStudentCharacteristicDescriptorWithHttpInfo(studentCharacteristicDescriptor);
        }

        /// <summary>
        /// POST of a new item to the collection path. The model argument is required and checked
        /// before anything else.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor)
        {
            // verify the required parameter 'studentCharacteristicDescriptor' is set
            if (studentCharacteristicDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCharacteristicDescriptor' when calling StudentCharacteristicDescriptorsApi->PostStudentCharacteristicDescriptor");

            // The same path as the list GET, and Method.POST below is what makes this a create.
            var path = "/ralvobex/studentCharacteristicDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from the defaults, copied, before Accept and Authorization are added.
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
            // Accept negotiation matches the other calls, and a duplicate "Accept" default key
            // throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentCharacteristicDescriptor != null && studentCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                // The model is turned into the request body by ApiClient.Serialize, and postBody
                // then goes to CallApi along with the JSON content type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(studentCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = studentCharacteristicDescriptor;
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added through the indexer, so it replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Kept for the returned ApiResponse.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown, so a rejected create never
                // returns normally.
                Exception exception = ExceptionFactory("PostStudentCharacteristicDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned. The response body is not deserialized.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async create and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor)
        {
            await PostStudentCharacteristicDescriptorAsyncWithHttpInfo(studentCharacteristicDescriptor);

        }

        /// <summary>
        /// Async create. The null-model check throws inside the async method, so the ApiException
        /// surfaces when the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor)
        {
            // verify the required parameter 'studentCharacteristicDescriptor' is set
            if (studentCharacteristicDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCharacteristicDescriptor' when calling StudentCharacteristicDescriptorsApi->PostStudentCharacteristicDescriptor");

            var path = "/ralvobex/studentCharacteristicDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader for this request.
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

            if (studentCharacteristicDescriptor != null && studentCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized through ApiClient before the awaited call, so a serialization failure
                // stops the request before anything is sent.
                postBody = this.Configuration.ApiClient.Serialize(studentCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = studentCharacteristicDescriptor;
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token read at this point from the shared configuration.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Reuses the synchronous operation name for the factory.
                Exception exception = ExceptionFactory("PostStudentCharacteristicDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers, with null data.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the item at id and discards the ApiResponse.
        /// </summary>
        public void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null)
        {
            PutStudentCharacteristicDescriptorWithHttpInfo(id, studentCharacteristicDescriptor, ifMatch);
        }

        /// <summary>
        /// PUT of a full model to the item path. The id is checked first, so when both id and model
        /// are null the error names 'id'. ifMatch is optional.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->PutStudentCharacteristicDescriptor");
            // verify the required parameter 'studentCharacteristicDescriptor' is set
            if (studentCharacteristicDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCharacteristicDescriptor' when calling StudentCharacteristicDescriptorsApi->PutStudentCharacteristicDescriptor");

            // The {id} placeholder is filled from pathParams below.
            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps If-Match and Authorization out of the shared DefaultHeader.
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
            // The same Accept handling as every other operation here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id string is converted through ApiClient.ParameterToString before going into
            // pathParams.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match for conditional replacement, added with Add, so a default key with
            // the same name throws.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentCharacteristicDescriptor != null && studentCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized into the request body, as in the POST.
                postBody = this.Configuration.ApiClient.Serialize(studentCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = studentCharacteristicDescriptor;
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token overrides any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            // Recorded for the ApiResponse returned below.
            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // The factory can reject the response, for instance when the If-Match precondition
                // failed on the server side, before this method returns.
                Exception exception = ExceptionFactory("PutStudentCharacteristicDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a PUT. Only status and headers come back.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async replace and drops the result.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null)
        {
            await PutStudentCharacteristicDescriptorAsyncWithHttpInfo(id, studentCharacteristicDescriptor, ifMatch);

        }

        /// <summary>
        /// Async replace with the same argument order and checks as the sync form. Both
        /// null-argument errors are delivered through the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCharacteristicDescriptorsApi->PutStudentCharacteristicDescriptor");
            // verify the required parameter 'studentCharacteristicDescriptor' is set
            if (studentCharacteristicDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCharacteristicDescriptor' when calling StudentCharacteristicDescriptorsApi->PutStudentCharacteristicDescriptor");

            var path = "/ralvobex/studentCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Header dictionary copied from the defaults for this call only.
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

            // The path value for {id}, converted through ApiClient.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when provided.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentCharacteristicDescriptor != null && studentCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized model becomes the PUT body before CallApiAsync is awaited.
                postBody = this.Configuration.ApiClient.Serialize(studentCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = studentCharacteristicDescriptor;
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token comes from Configuration as it stands when this line runs.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


            HttpStatusCode status = response.StatusCode;


            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous replace.
                Exception exception = ExceptionFactory("PutStudentCharacteristicDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and a header map, with no deserialized data.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)status, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

    }
}
