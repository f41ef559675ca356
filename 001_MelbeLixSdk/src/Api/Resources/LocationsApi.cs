/*
 * Turns calls on location records into HTTP requests under /ralvobex/locations, with a synchronous
 * and an async form for each. The operations are delete, list deletions, list, fetch by id,
 * partition, list key changes, create and replace. Each public call is a thin wrapper over a
 * matching WithHttpInfo method, which collects path, query and header values, adds a Bearer token
 * from Configuration, and sends the request through Configuration.ApiClient. It then hands the raw
 * response to ExceptionFactory and wraps the status code, headers and any deserialized body in an
 * ApiResponse. Every request reads the Configuration property and the exception-factory delegate,
 * so replacing either later changes all later calls made through this instance. A call fails only
 * if ExceptionFactory returns an exception for the response or a required argument is null;
 * otherwise it returns normally whatever the status.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class LocationsApi : ILocationsApi
    {
        /// <summary>
        /// Backing store for the ExceptionFactory property. This starting lambda returns null for
        /// every response, but each constructor replaces it with
        /// Configuration.DefaultExceptionFactory before returning, so callers only see the lambda's
        /// behaviour if they assign it again themselves.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public LocationsApi(String basePath)
        {
            // A new Configuration object is built here instead of reusing Configuration.Default,
            // and this line sets only its BasePath. Any access token or default headers this
            // instance sends come from that new object, or must be set on this.Configuration
            // afterwards.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the property setter, so the multicast check in the getter does not run
            // here; it runs later, when the first API call reads the property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public LocationsApi(Configuration configuration = null)
        {
            // The null test covers both an explicit null and a call with no argument, since the
            // parameter defaults to null. A non-null configuration is stored by reference, so
            // later changes to that object, such as a new AccessToken, apply to the requests this
            // instance sends.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Even when the caller supplies its own configuration, the hook is taken from
            // DefaultExceptionFactory. To change error handling, assign ExceptionFactory after
            // construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL back from the RestClient held by Configuration.ApiClient, not from a
            // stored base-path string. The result therefore matches the client that actually sends
            // the requests. ToString on a null BaseUrl would throw NullReferenceException.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a delegate whose invocation list has two or more entries returns only
                // the last handler's result, so the getter rejects such a value. It throws
                // InvalidOperationException on every read. Each API method reads this property
                // twice, so a multicast value makes every call fail before its response is
                // examined. A null value passes the test and is returned as null.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Accepts any value, including null or a combined delegate. The multicast check runs
            // only on read, so an unsupported value shows up at the next API call, not at
            // assignment. Setting null turns off all response checking in the methods below.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteLocationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteLocationById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a caller learns of a failure only through an
             // exception: either the ApiException for a null id or whatever ExceptionFactory
             // returns for the response.
             DeleteLocationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteLocationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteLocationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->DeleteLocationById");

            // The {id} placeholder in this template matches the "id" key added to pathParams_
            // below. CallApi receives both the template and that dictionary, so the key name and
            // the placeholder must stay identical.
            var path_ = "/ralvobex/locations/{id}";
            // Holds only the id for this endpoint. It is separate from the query list because the
            // value belongs in the URL path, not after the question mark.
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so the same name can appear more than
            // once. This endpoint adds nothing to it, and an empty list is still passed to
            // CallApi.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader, so headers added for this call never change the
            // shared defaults. The copy uses the default string comparer, so keys match
            // case-sensitively. Accept and If-Match are added with Add, which throws
            // ArgumentException if the defaults already hold that exact key. Authorization is
            // written later with the indexer, so it replaces any default Authorization entry
            // instead of throwing.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty for every endpoint in this class. They are
            // still created because CallApi takes them as positional arguments.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE carries no payload here, so the body stays null all the way to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The chosen content type is not added to headerParams_. It goes to CallApi as its own
            // argument, after pathParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Only a non-null result from SelectHeaderAccept becomes an Accept header, so a null
            // choice sends the request with whatever Accept the defaults or the REST client
            // supply.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The null check at the top of the method has already thrown for a null id, so this
            // condition is always true here. ParameterToString supplies the text that stands in
            // for {id} in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when the caller passes ifMatch. Under HTTP, If-Match makes the delete
            // conditional on the stored ETag, and the server may answer 412 Precondition Failed;
            // that status then reaches ExceptionFactory like any other.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casts the HttpStatusCode enum to its number, for example NotFound to 404. This
            // number is stored in the returned ApiResponse; the failure decision itself is left to
            // ExceptionFactory, which sees the whole response.
            int statusCode = (int) response.StatusCode;

            // Each read of ExceptionFactory runs the getter's multicast check, and it is read
            // twice here: once for the null test and once for the call. With a null factory, no
            // status is treated as an error, so a 404 or a 500 returns normally.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory build endpoint-specific messages. A
                // null result means the response is accepted as it is.
                Exception exception = ExceptionFactory("DeleteLocationById", response);
                if (exception != null) throw exception;
            }

            // Response headers are copied into a dictionary keyed by name. ToDictionary throws
            // ArgumentException if the same header name appears twice. The data slot is null
            // because this endpoint's body is never deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteLocationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteLocationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the HttpInfo variant and drops its result. Because both methods are async,
             // an ApiException for a null id is stored in the returned Task and rethrown when the
             // caller awaits it, not at the moment of the call.
             await DeleteLocationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteLocationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->DeleteLocationById");

            // Builds the same request as the synchronous delete, step for step. The only
            // difference is that the request goes through CallApiAsync and is awaited, so any
            // change to parameter handling must be made in both methods.
            var path_ = "/ralvobex/locations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied fresh on each call, so two concurrent async deletes never share a header
            // dictionary, even though both start from the same DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same path substitution as the synchronous form. Because the key is added with Add
            // into a dictionary created a few lines above, it cannot collide.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await resumes, from the response CallApiAsync produced. Nothing here
            // retries; a single response decides the outcome.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form, so a factory cannot tell
                // the two apart by name alone.
                Exception exception = ExceptionFactory("DeleteLocationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete> DeletesLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data, the list that Deserialize produced. Status code and headers are
             // dropped, so callers that need paging headers should call
             // DeletesLocationsWithHttpInfo instead.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> localVarResponse = DeletesLocationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> DeletesLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Takes no required parameters, so unlike the id-based methods it never throws before
            // sending. Every argument is optional and is left out of the request when null.
            var path_ = "/ralvobex/locations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Defaults are copied here as in every method. The Use-Snapshot header added below
            // therefore exists only on this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each nullable argument adds query pairs only when it has a value, in the order
            // offset, limit, minChangeVersion, maxChangeVersion, totalCount. Zero counts as a
            // value: offset 0 with limit 100 adds the pairs for both names and leaves the other
            // three out. The first argument to ParameterToKeyValuePairs is passed as an empty
            // string every time.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are long? and are handled independently.
            // Either may be sent alone, and both are forwarded exactly as given.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is still sent as a value. Only null leaves it out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot goes out as a Use-Snapshot request header, not as a query pair.
            // ParameterToString turns the bool into header text.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status goes into the returned ApiResponse even on success, so a caller
            // can tell, for example, 200 from another 2xx.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "DeletesLocations" is the name the factory receives for both the synchronous and
                // async listing of deletions.
                Exception exception = ExceptionFactory("DeletesLocations", response);
                if (exception != null) throw exception;
            }

            // Deserialize receives the raw response and the list type. The cast throws
            // InvalidCastException if Deserialize returns any other type, while a null result
            // passes through as null Data.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>)));
        }

        /// <summary>
        /// DeletesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> DeletesLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the HttpInfo variant and returns just its Data. Exceptions from
             // ExceptionFactory are rethrown at this await.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>> localVarResponse = await DeletesLocationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>>> DeletesLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint and query building as DeletesLocationsWithHttpInfo. The parameter
            // order in the signature must match the synchronous one, because the wrappers pass
            // arguments by position.
            var path_ = "/ralvobex/locations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Pairs are appended in the same order as in the synchronous form, so both produce the
            // same query list for the same arguments.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The header name and the ParameterToString conversion match the synchronous method,
            // so a snapshot read behaves the same on either path.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // A null factory again means no status check. The body is deserialized below even for
            // an error status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLocations", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the await, on the same response object the factory
            // inspected.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationDelete>)));
        }

        /// <summary>
        /// GetLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
             // Forwards all thirteen filters by position. Several of them share a type, such as
             // offset, limit and pageSize, which are all int?. A reordered signature would
             // therefore still compile while silently swapping values.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> localVarResponse = GetLocationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, classroomIdentificationCode, schoolId, id, maximumNumberOfSeats, optimalNumberOfSeats, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
            // The same path that PostLocation uses, but with GET and no body: here every filter
            // travels in the query string.
            var path_ = "/ralvobex/locations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The offset/limit pair and the pageToken/pageSize pair are separate arguments, and
            // each is sent whenever it is non-null. If a caller supplies all four, all four go out
            // on the same request.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string is not null and is still sent. Only null
            // omits it.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The query list ends up ordered exactly as these if-blocks run, independent of the
            // order the caller named the arguments in.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each location filter that is set adds a query pair under its own parameter name. For
            // example, schoolId 5 with every other argument null sends only the schoolId pair.
            if (classroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomIdentificationCode", classroomIdentificationCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // Here id is an optional query filter, unlike GetLocationsById, where it is a required
            // path segment. A null id simply lists without that filter.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The seat counts are int?, so 0 is sent as a filter value rather than being treated
            // as absent.
            if (maximumNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumNumberOfSeats", maximumNumberOfSeats)); // query parameter
            if (optimalNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "optimalNumberOfSeats", optimalNumberOfSeats)); // query parameter
            // Added last among the parameters, still before Authorization. Add throws if the
            // copied defaults already contain a Use-Snapshot key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept as an int in the ApiResponse. Callers of the plain GetLocations never see it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "GetLocations" is passed to the factory so that its exception can name the
                // listing call that failed.
                Exception exception = ExceptionFactory("GetLocations", response);
                if (exception != null) throw exception;
            }

            // Deserialize turns the body into a list of RalvoBexLocation. If Deserialize returns
            // null, Data is null and the plain wrapper returns null, not an empty list.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>)));
        }

        /// <summary>
        /// GetLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
             // Passes the thirteen arguments in the same positional order as the synchronous
             // wrapper and returns only the deserialized list.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> localVarResponse = await GetLocationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, classroomIdentificationCode, schoolId, id, maximumNumberOfSeats, optimalNumberOfSeats, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>>> GetLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
            // Duplicates the synchronous GetLocations builder, including every filter name. A
            // filter added to one method must be added to the other by hand.
            var path_ = "/ralvobex/locations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same ordering rule as the synchronous form: only non-null arguments contribute
            // pairs, and offset 0 or limit 0 is still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The location filters follow the paging and change-version ones, in the same order as
            // the synchronous method.
            if (classroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomIdentificationCode", classroomIdentificationCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // An optional query filter, as in the synchronous list; it is never substituted into
            // the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maximumNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumNumberOfSeats", maximumNumberOfSeats)); // query parameter
            if (optimalNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "optimalNumberOfSeats", optimalNumberOfSeats)); // query parameter
            // Use-Snapshot is the only optional value sent as a header in this method. Every other
            // filter is a query pair.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The awaited response's status is captured before the factory check, as in every
            // other method.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Both GetLocations forms give the factory the same operation name.
                Exception exception = ExceptionFactory("GetLocations", response);
                if (exception != null) throw exception;
            }

            // On a status the factory accepts, Data is whatever Deserialize produced for this list
            // type, or null.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>)));
        }

        /// <summary>
        /// GetLocationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public MelbeLix.Sdk.Models.Resources.RalvoBexLocation GetLocationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns the single deserialized location and drops the status and headers. Use the
             // HttpInfo variant to read ETag-style response headers.
             ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> localVarResponse = GetLocationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->GetLocationsById");

            // The same {id} template as delete and put. Here it is filled from the required id and
            // sent with GET.
            var path_ = "/ralvobex/locations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Defaults are copied so that If-None-Match and Use-Snapshot can be added for this
            // call only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The earlier null check guarantees this branch runs. The id becomes a path segment,
            // not a query pair.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP, If-None-Match with a current ETag can make the server answer 304 Not
            // Modified with an empty body. That response still passes through ExceptionFactory and
            // Deserialize below, so the Data returned then depends on how those two treat it.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot and If-None-Match are independent headers, and either, both or neither
            // may be present.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For a conditional fetch, this number is how a caller of the HttpInfo variant can
            // tell a full 200 reply from another status.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "GetLocationsById" is passed here by both forms of this fetch, so the factory
                // receives the same operation name for either.
                Exception exception = ExceptionFactory("GetLocationsById", response);
                if (exception != null) throw exception;
            }

            // The cast to RalvoBexLocation throws InvalidCastException if Deserialize returns a
            // different type. A null result becomes null Data.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.RalvoBexLocation) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.RalvoBexLocation)));
        }

        /// <summary>
        /// GetLocationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> GetLocationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the HttpInfo variant and returns only the location. A null id surfaces as an
             // ApiException when the returned task is awaited.
             ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation> localVarResponse = await GetLocationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>> GetLocationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->GetLocationsById");

            // Mirrors the synchronous fetch, including the id check above. Only the send is
            // awaited.
            var path_ = "/ralvobex/locations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Guaranteed to run because of the null check at the top. The key must match the {id}
            // placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-request header as the synchronous fetch. It is left out entirely
            // when ifNoneMatch is null.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Any status the factory lets through, including one carrying an empty body,
                // reaches Deserialize on the next statement.
                Exception exception = ExceptionFactory("GetLocationsById", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the deserialized location together. The plain async
            // wrapper keeps only the location.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexLocation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.RalvoBexLocation) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.RalvoBexLocation)));
        }

        /// <summary>
        /// GetLocationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public MelbeLix.Sdk.Models.Resources.InlineResponse200 GetLocationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
             // Forwards nine arguments by position and returns only the deserialized
             // InlineResponse200.
             ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> localVarResponse = GetLocationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, classroomIdentificationCode, schoolId, id, maximumNumberOfSeats, optimalNumberOfSeats, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetLocationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
            // A separate partitions endpoint. It takes the location filters of GetLocations but
            // neither paging argument, and adds number.
            var path_ = "/ralvobex/locations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is the first query pair, and only when set. The other filters follow in the
            // same order as in GetLocations.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are forwarded exactly as given, each only when non-null.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The filter names are spelled as in GetLocations, so the same argument values produce
            // the same query pairs on both endpoints.
            if (classroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomIdentificationCode", classroomIdentificationCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maximumNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumNumberOfSeats", maximumNumberOfSeats)); // query parameter
            if (optimalNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "optimalNumberOfSeats", optimalNumberOfSeats)); // query parameter
            // Use-Snapshot again travels as a header, converted by ParameterToString.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Stored as an int in the returned ApiResponse alongside the headers.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives "GetLocationsPartitions" for both forms of this call.
                Exception exception = ExceptionFactory("GetLocationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single InlineResponse200 object, not a list, unlike
            // the other read endpoints in this class.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// GetLocationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetLocationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
             // Awaits the HttpInfo variant with the same nine positional arguments and returns
             // only its Data.
             ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> localVarResponse = await GetLocationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, classroomIdentificationCode, schoolId, id, maximumNumberOfSeats, optimalNumberOfSeats, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetLocationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classroomIdentificationCode = null, long? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null, bool? useSnapshot = null)
        {
            // Same endpoint and the same query-building order as the synchronous partitions call.
            var path_ = "/ralvobex/locations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A value of 0 for number is still sent. Only null leaves it out of the query.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (classroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomIdentificationCode", classroomIdentificationCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maximumNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumNumberOfSeats", maximumNumberOfSeats)); // query parameter
            if (optimalNumberOfSeats != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "optimalNumberOfSeats", optimalNumberOfSeats)); // query parameter
            // As in the synchronous form, Add throws if DefaultHeader already holds Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Errors depend entirely on the factory. With a null factory this method returns
                // even for an error status.
                Exception exception = ExceptionFactory("GetLocationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs for whatever response the factory accepts, and the result is cast
            // to InlineResponse200.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange> KeyChangesLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list of key-change records and drops the status and
             // headers.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> localVarResponse = KeyChangesLocationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Takes the same six optional arguments as DeletesLocations and builds the same query,
            // but sends it to the keyChanges path.
            var path_ = "/ralvobex/locations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Pairs are appended in the order offset, limit, minChangeVersion, maxChangeVersion,
            // totalCount, and each only when non-null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is added as a header with Add, after the query pairs and before
            // Authorization.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory check so that it can go into the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "KeyChangesLocations" is the operation name the factory sees for both forms.
                Exception exception = ExceptionFactory("KeyChangesLocations", response);
                if (exception != null) throw exception;
            }

            // The cast targets a list of TrackedChangesRalvoBexLocationKeyChange. Another type
            // from Deserialize throws InvalidCastException, and null gives null Data.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> KeyChangesLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the HttpInfo variant and returns only the list. An exception from the
             // factory is rethrown at this await.
             ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>> localVarResponse = await KeyChangesLocationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesLocations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>>> KeyChangesLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same request as the synchronous key-changes call, sent with CallApiAsync.
            var path_ = "/ralvobex/locations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same optional-pair rule: absent means null, and 0 or false is still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is read twice here, and each read repeats the multicast check.
                Exception exception = ExceptionFactory("KeyChangesLocations", response);
                if (exception != null) throw exception;
            }

            // Headers are collected with ToDictionary, which throws ArgumentException if two
            // response headers share a name.
            return new ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexLocationKeyChange>)));
        }

        /// <summary>
        /// PostLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostLocation (MelbeLix.Sdk.Models.Resources.RalvoBexLocation location)
        {
             // Discards the ApiResponse. A null location throws ApiException before any request is
             // built.
             PostLocationWithHttpInfo(location);
        }

        /// <summary>
        /// PostLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostLocationWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexLocation location)
        {
            // verify the required parameter 'location' is set
            if (location == null)
                throw new ApiException(400, "Missing required parameter 'location' when calling LocationsApi->PostLocation");

            // Create goes to the collection path with POST. No id is sent in the path.
            var path_ = "/ralvobex/locations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced below by the serialized location.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type chosen here is passed to CallApi with the serialized body, so the
            // body is labeled with the result of SelectHeaderContentType.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ApiClient.Serialize turns the model into the request body. The null check at the top
            // has already thrown for a null location, so the body is never left null on this path.
            if (location != null && location.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(location); // http body (model) parameter
            else
                postBody_ = location; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded even though no body is read. It is the only success detail
            // this call returns.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "PostLocation" is passed so that the factory can report a rejected create.
                Exception exception = ExceptionFactory("PostLocation", response);
                if (exception != null) throw exception;
            }

            // The data slot is null; any body the server sends back for the create is not
            // deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostLocationAsync (MelbeLix.Sdk.Models.Resources.RalvoBexLocation location)
        {
             // Awaits the HttpInfo variant and drops its result. A null location surfaces as an
             // ApiException when the task is awaited.
             await PostLocationAsyncWithHttpInfo(location);
        }

        /// <summary>
        /// PostLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLocationAsyncWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexLocation location)
        {
            // verify the required parameter 'location' is set
            if (location == null)
                throw new ApiException(400, "Missing required parameter 'location' when calling LocationsApi->PostLocation");

            // Builds the same POST as the synchronous create and awaits CallApiAsync.
            var path_ = "/ralvobex/locations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Serializes the location with the same ApiClient.Serialize call as the synchronous
            // create.
            if (location != null && location.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(location); // http body (model) parameter
            else
                postBody_ = location; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name is used for the async create.
                Exception exception = ExceptionFactory("PostLocation", response);
                if (exception != null) throw exception;
            }

            // Returns only the status and headers. Data is always null here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutLocation (string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null)
        {
             // Forwards id, location and ifMatch in order and discards the ApiResponse. Any
             // failure surfaces as an exception.
             PutLocationWithHttpInfo(id, location, ifMatch);
        }

        /// <summary>
        /// PutLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutLocationWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->PutLocation");

            // verify the required parameter 'location' is set
            if (location == null)
                throw new ApiException(400, "Missing required parameter 'location' when calling LocationsApi->PutLocation");

            // Replace targets a single item: the {id} segment names the record and the serialized
            // location is the new body.
            var path_ = "/ralvobex/locations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Assigned from the serialized location below, after the id has been placed in
            // pathParams_.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Both required checks above have passed, so this branch always runs.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the replacement location into the PUT body, using the content type chosen
            // above.
            if (location != null && location.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(location); // http body (model) parameter
            else
                postBody_ = location; // byte array
            // Added after the body is prepared and only when ifMatch is given. Under HTTP, a stale
            // ETag lets the server refuse the replace with 412, and that response then goes to
            // ExceptionFactory.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is the only result detail besides headers, since no body is deserialized.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "PutLocation" is passed to the factory for both forms of the replace.
                Exception exception = ExceptionFactory("PutLocation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data; the plain wrapper discards even these.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutLocationAsync (string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null)
        {
             // Awaits the HttpInfo variant. A null id or location surfaces as an ApiException when
             // the task is awaited.
             await PutLocationAsyncWithHttpInfo(id, location, ifMatch);
        }

        /// <summary>
        /// PutLocation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLocationAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexLocation location, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocationsApi->PutLocation");

            // verify the required parameter 'location' is set
            if (location == null)
                throw new ApiException(400, "Missing required parameter 'location' when calling LocationsApi->PutLocation");

            // Same template and steps as the synchronous replace, sent with CallApiAsync.
            var path_ = "/ralvobex/locations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Runs only after both null checks pass, so the path segment is always filled.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (location != null && location.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(location); // http body (model) parameter
            else
                postBody_ = location; // byte array
            // Same conditional header as the synchronous replace. It is left out entirely when
            // ifMatch is null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null return from the factory means the replace is treated as accepted,
                // whatever the status.
                Exception exception = ExceptionFactory("PutLocation", response);
                if (exception != null) throw exception;
            }

            // Data is null because this endpoint's body is never deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
