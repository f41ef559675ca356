/*
 * Wraps the sections resource of a REST service in typed C# calls. Each call builds a request from
 * loose arguments, sends it through the ApiClient held by Configuration, and turns the response
 * into an ApiResponse or a model. Every request method runs the same pipeline: reject a missing
 * required argument with ApiException, copy the default headers, then add Accept, path, query and
 * header values. It then attaches a bearer token when one is set, calls CallApi or CallApiAsync,
 * lets ExceptionFactory turn the response into an exception, and deserializes. Configuration and
 * ExceptionFactory are the only state and are read anew on every call, so changing either affects
 * only requests started afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the sections endpoints (/ralvobex/sections). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class SectionsApi : ISectionsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration carrying the given base path, so this client gets its own
        /// Configuration object instead of sharing Configuration.Default. Any other settings are
        /// whatever a freshly constructed Configuration starts with.
        /// </summary>
        public SectionsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's null-returning initializer, so by default every response is
            // handed to the shared DefaultExceptionFactory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to the shared Configuration.Default. Default
        /// headers or an access token set through one such client are then seen by every other
        /// client built the same way.
        /// </summary>
        public SectionsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from
        /// Configuration.BasePath, so it reports what that client holds at the moment of the call.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property at call time, so assigning a new Configuration
        /// redirects all later calls. If it is set to null, the next request fails with
        /// NullReferenceException as soon as it reads DefaultHeader.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial delegate returns null, meaning "no exception". Both constructors overwrite
        /// it before any request can read it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers is refused on every read, since
                // invoking it would yield only the last handler's result. Each request reads this
                // property twice, once for the null test and once to invoke it, so the check runs
                // twice per call.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted and switches off error mapping: request methods then skip the
            // factory and deserialize whatever came back, whatever its status.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the live dictionary rather than copying it. Entries added later still show through
        /// a view already returned, but callers cannot change the headers through the view.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Delegates to the Configuration, so the change is shared by every client that holds the
        /// same Configuration object. It only reaches requests started after this call, because
        /// each request copies the default headers when it begins.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse. A caller learns of failure only through an exception from the
        /// argument check, from CallApi, or from ExceptionFactory.
        /// </summary>
        public void DeletesectionById(string id, string ifMatch = null)
        {
            DeletesectionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async twin and drops its result, so, like the sync form, it reports nothing
        /// about status or headers.
        /// </summary>
        public async System.Threading.Tasks.Task DeletesectionByIdAsync(string id, string ifMatch = null)
        {
            await DeletesectionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} path. The response body is never deserialized, so Data in the
        /// returned ApiResponse is always null and only the status code and headers carry
        /// information.
        /// </summary>
        public ApiResponse<Object> DeletesectionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejects a null id before anything is built or sent; the 400 is a code set locally on
            // ApiException, not a server reply. An empty string passes this test and goes into the
            // path as it is.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeletesectionById");

            // The {id} placeholder corresponds to the "id" key added to pathParams below.
            var path = "/ralvobex/sections/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a per-call dictionary, so the Accept, If-Match and
            // Authorization entries added below never leak back into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Selected even though DELETE sends no body; the value is simply passed through to
            // CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Added only when the selection yields a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an "Accept" key, unlike the
            // Authorization entry, which uses the indexer and overwrites.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text that is placed in the URL.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. If-Match is the standard HTTP conditional header, so the
            // delete carries the entity tag the caller supplies. A default header of the same name
            // would make Add throw, as with Accept.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The bearer entry set just above is written through the indexer, so a token replaces
            // any Authorization default; for example, AccessToken "abc" yields "Bearer abc". A
            // null or empty token sends no such header. CallApi returns object, hence the cast to
            // IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives the numeric code, for example 204.
            int statusCode = (int)response.StatusCode;

            // The factory sees every response, whatever its status code; only a non-null return
            // stops the method, by throwing that exception.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a single factory tell the operations of this
                // client apart.
                Exception exception = ExceptionFactory("DeletesectionById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, and
            // each value is stored as its ToString text. Data is null because no body is read for
            // a delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Runs the same steps as the sync form but awaits the send. No CancellationToken is taken,
        /// so a pending request cannot be cancelled through this method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletesectionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because the method is async, this ApiException is stored in the returned Task and
            // surfaces when the Task is awaited, not at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeletesectionById");

            var path = "/ralvobex/sections/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call as in the sync form, so concurrent calls never share one header
            // dictionary.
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

            // The ExceptionFactory check and the header conversion below run only after the
            // awaited response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesectionById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is null here just as in the sync form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list; the status code and headers from the HttpInfo form
        /// are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexSectionDelete> DeletesSections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async HttpInfo form and unwraps its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletion records with GET. No argument is required, so a call with all nulls
        /// sends a bare request to the deletes path carrying only the default, Accept and
        /// Authorization headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/sections/deletes";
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

            // Each value is added only when non-null, in the order of these lines. For example,
            // offset 0 and limit 25 add an offset pair and a limit pair, while null change-version
            // bounds add nothing at all.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent checks, so either one can be sent
            // without the other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool set to false is still non-null and is therefore sent; only null
            // leaves the parameter out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header, not in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null postBody; only the query pairs and headers carry the caller's input.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory is "DeletesSections", matching the
                // public method name.
                Exception exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            // Deserialize is given the target type, and its result is cast to the list type; the
            // cast throws InvalidCastException if Deserialize returns any other type.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// Async twin of the method above, with identical query and header handling; only the send
        /// is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sections/deletes";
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
            // As in the sync form, the snapshot identifier goes into the per-call header copy.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send; every step after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs on the continuation after the await, so the list is built only
            // once the response has arrived.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// Passes all fifteen optional filters through by position. Several neighbouring parameters
        /// share the types string or int?, so changing the order here or in the HttpInfo signature
        /// would still compile while sending the wrong values.
        /// </summary>
        public List<RalvoBexSection> GetSections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
            return GetSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, instructionLanguageDescriptor, mediumOfInstructionDescriptor, id, sequenceOfCourse, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async HttpInfo form and unwraps Data, discarding status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSection>> GetSectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
            return (await GetSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, instructionLanguageDescriptor, mediumOfInstructionDescriptor, id, sequenceOfCourse, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists sections with GET. Every filter is optional, and a call with all nulls asks for
        /// the collection with no query pairs at all.
        /// </summary>
        public ApiResponse<List<RalvoBexSection>> GetSectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {

            // The same path that Postsection uses; the HTTP method, GET here and POST there, is
            // what separates listing from creating.
            var path = "/ralvobex/sections";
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

            // For example, offset 50 with limit 25 adds the pairs offset/50 and limit/25; this
            // method does no paging of its own.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters are appended in the order of these lines. For example, schoolId 42 with
            // sequenceOfCourse 1 adds those two pairs after any paging pairs, and skips every null
            // filter in between.
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            // Here id is just another query filter, whereas GetSectionsById puts the id into the
            // path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // In this method, the snapshot identifier is the only caller value sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET; the calling thread waits until CallApi returns the response.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is told "GetSections", so it can treat listing failures separately
                // from the other operations.
                Exception exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // The elements are deserialized as RalvoBexSection, unlike the deletes and keyChanges
            // lists, which use their own tracked-change types.
            return new ApiResponse<List<RalvoBexSection>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSection>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSection>)));
        }

        /// <summary>
        /// Async twin of GetSectionsWithHttpInfo, with the same fifteen filters in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sections";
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

            // Same conditional appends as the sync form, so both forms produce identical query
            // lists for identical arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the factory check and deserialization follow once the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the deserialized list together.
            return new ApiResponse<List<RalvoBexSection>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSection>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSection>)));
        }

        /// <summary>
        /// Returns a single section taken from the Data of the HttpInfo form.
        /// </summary>
        public RalvoBexSection GetSectionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetSectionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async HttpInfo form and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSection> GetSectionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetSectionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one section by id. If-None-Match follows standard HTTP semantics, so a matching
        /// tag can produce a reply with no body; what Data holds then depends on how Deserialize
        /// treats that response.
        /// </summary>
        public ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Null is rejected locally with no request sent; an empty id still passes and is
            // placed into the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            var path = "/ralvobex/sections/{id}";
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

            // Unlike GetSections, the id is substituted into the {id} path segment.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when given; Dictionary.Add throws if a default header named If-None-Match
            // already exists in the copy.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers can be sent together; each one is independent of the other.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET against the substituted path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is told "GetSectionsById", so the same status code can be handled
                // differently from a listing failure.
                Exception exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // The result is cast to a single RalvoBexSection rather than to a list.
            return new ApiResponse<RalvoBexSection>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSection)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// Async twin; validation, headers and deserialization match the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Thrown inside an async method, so the exception is carried by the returned Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            var path = "/ralvobex/sections/{id}";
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
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the response is checked by the factory only after it arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes the single model after the await.
            return new ApiResponse<RalvoBexSection>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSection)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// Returns only the list of key-change records; status and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async HttpInfo form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same query and header shape as DeletesSectionsWithHttpInfo; only the path and the
        /// element type of the result differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder; pathParams stays empty.
            var path = "/ralvobex/sections/keyChanges";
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

            // The paging and change-version values follow the same rule as elsewhere: null values
            // are omitted, and non-null ones are appended in the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is told "KeyChangesSections".
                Exception exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // Each element is deserialized as a key-change record, not as a full section.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// Async twin with the same six optional arguments.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sections/keyChanges";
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

            // Awaited GET; the remaining steps match the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the deserialized key-change list.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// Discards the ApiResponse, so success is signalled only by the absence of an exception.
        /// </summary>
        public void Postsection(RalvoBexSection section)
        {
            PostsectionWithHttpInfo(section);
        }

        /// <summary>
        /// Awaits the async twin and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostsectionAsync(RalvoBexSection section)
        {
            await PostsectionAsyncWithHttpInfo(section);
        }

        /// <summary>
        /// Creates a section by POSTing the serialized model. The response body is not read, so
        /// Data is always null, and any information the service returns is reachable only through
        /// the headers.
        /// </summary>
        public ApiResponse<Object> PostsectionWithHttpInfo(RalvoBexSection section)
        {
            // A null model is rejected before serialization or any request.
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->Postsection");

            var path = "/ralvobex/sections";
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

            // The model is passed through ApiClient.Serialize, and the serialized form becomes
            // postBody, sent with the content type selected above.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody = section; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path, with the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is told "Postsection".
                Exception exception = ExceptionFactory("Postsection", response);
                if (exception != null) throw exception;
            }

            // Headers are kept so the caller can read them; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostsectionWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostsectionAsyncWithHttpInfo(RalvoBexSection section)
        {
            // Because the method is async, this exception surfaces when the returned Task is
            // awaited.
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->Postsection");

            var path = "/ralvobex/sections";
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

            // Serialization happens before the await, so it runs on the calling thread.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody = section; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST of the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postsection", response);
                if (exception != null) throw exception;
            }

            // Same result shape as the sync form: status and headers, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Discards the ApiResponse; failures surface only as exceptions.
        /// </summary>
        public void Putsection(string id, RalvoBexSection section, string ifMatch = null)
        {
            PutsectionWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// Awaits the async twin and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutsectionAsync(string id, RalvoBexSection section, string ifMatch = null)
        {
            await PutsectionAsyncWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// Replaces the section at the {id} path with the serialized model. Both id and section are
        /// required, and If-Match is optional.
        /// </summary>
        public ApiResponse<Object> PutsectionWithHttpInfo(string id, RalvoBexSection section, string ifMatch = null)
        {
            // The id is checked first, so when both arguments are null the exception message names
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->Putsection");
            // Reached only with a non-null id; a null section fails here, before any header or
            // body is built.
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->Putsection");

            var path = "/ralvobex/sections/{id}";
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

            // The id fills the path segment, while the model goes into the body.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized with ApiClient.Serialize, and the result becomes postBody
            // for the PUT.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody = section; // byte array
            // Added after the body is prepared; as elsewhere, Add throws if the copied defaults
            // already contain If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the substituted path, with the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is told "Putsection".
                Exception exception = ExceptionFactory("Putsection", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; the reply body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin; its checks run in the same order as in the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutsectionAsyncWithHttpInfo(string id, RalvoBexSection section, string ifMatch = null)
        {
            // Stored in the returned Task rather than thrown at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->Putsection");
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->Putsection");

            var path = "/ralvobex/sections/{id}";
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

            // Same id substitution as the sync form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (section != null && section.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody = section; // byte array
            // Optional If-Match header, copied into this call's headers only.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; the factory check and header conversion follow once the response
            // arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putsection", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the sync form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
