/*
 * Exposes the course-offering endpoints under /ralvobex/courseOfferings as typed calls on
 * Configuration.ApiClient: listing, fetching by id, tracked deletes and key changes, partitions,
 * create, replace and delete. Each operation has plain, Async and two WithHttpInfo forms, and the
 * plain and Async forms only forward to their WithHttpInfo counterpart. The WithHttpInfo methods
 * do the work. They copy Configuration.DefaultHeader, turn non-null arguments into path, query or
 * header entries and add a bearer token when AccessToken is set. They send through CallApi or
 * CallApiAsync, give the raw response to ExceptionFactory, which may turn it into an exception,
 * and for reading operations deserialize the body. All calls read the one Configuration and
 * ExceptionFactory held by the instance, so changing either affects every later call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using InlineResponse200 = MelbeLix.Sdk.Models.Resources.InlineResponse200;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class CourseOfferingsApi : ICourseOfferingsApi
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its starting lambda returns null for any response,
        /// so nothing would be thrown, but both constructors overwrite it before any call can use
        /// it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseOfferingsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public CourseOfferingsApi(String basePath)
        {
            // Builds a fresh Configuration with only BasePath set from the argument. Every other
            // setting, including ApiClient, DefaultHeader and AccessToken, is left as the
            // Configuration initializer provides.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the property setter, so the default factory replaces the null-returning
            // lambda from the field initializer.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseOfferingsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CourseOfferingsApi(Configuration configuration = null)
        {
            // A null argument, which includes calling the constructor with no argument at all,
            // falls back to Configuration.Default. Any other instance is stored as given, so later
            // changes made to that object through other references are seen by this API object.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Set after Configuration is chosen, and the same default factory is used on both
            // branches, so an instance built this way maps errors the same way as one built from a
            // base path.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the BaseUrl held by the RestClient inside the configuration's ApiClient and
            // converts it to text. It does not read a BasePath value from Configuration directly.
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
            // Every WithHttpInfo method reads this property twice: once for the null test and once
            // to invoke it. Each read runs the check below.
            get
            {
                // A delegate combined with += from two or more handlers has an invocation list
                // longer than one. A single delegate or null passes through.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The calling methods read this property only after CallApi has returned, so
                    // with a multicast factory the HTTP request has already been sent when this
                    // exception reaches the caller.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May return null if a caller assigned null. The calling methods then skip error
                // mapping and build an ApiResponse for any status code.
                return _exceptionFactory;
            }
            // No check runs here: null and multicast delegates are both accepted, and the
            // multicast case only fails later in the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteCourseOfferingById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteCourseOfferingById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. A failure still reaches the caller, because the
             // exception from ExceptionFactory, or a missing id, is thrown inside the WithHttpInfo
             // call.
             DeleteCourseOfferingByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseOfferingById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteCourseOfferingByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->DeleteCourseOfferingById");

            // The {id} placeholder is filled from pathParams_ under the key "id". The name in
            // braces and that key must match for the id to reach the URL.
            var path_ = "/ralvobex/courseOfferings/{id}";
            // Path, query, header, form and file collections are built fresh on every call, so one
            // request never carries another's parameters.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A new dictionary copied from DefaultHeader, so headers added below never change the
            // shared configuration. Because Accept and If-Match are added with Add, a
            // DefaultHeader that already holds either key under the same casing makes the call
            // throw ArgumentException before any request is sent.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty in this method but are still passed to
            // CallApi.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE here carries no body, so null is what CallApi receives.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The ApiClient chooses a value from the offered list. The result goes to CallApi as
            // its own argument and is not put into headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The choice is left to ApiClient. A null result means no Accept header is added at
            // all.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id goes through ParameterToString before being stored under "id" for the path
            // template.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent as the If-Match header only when given. With null, the delete is sent without
            // that precondition header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casts the RestSharp status enum to its number. For example, NoContent becomes 204 in
            // the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null factory means no status code is treated as an error, and the method returns
            // normally whatever the server answered.
            if (ExceptionFactory != null)
            {
                // The operation name is passed with the response so the factory can word its
                // exception. The factory decides from the response whether this counts as a
                // failure.
                Exception exception = ExceptionFactory("DeleteCourseOfferingById", response);
                // Only a non-null result is thrown. Returning null lets the call continue to the
                // normal return below.
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys through ToDictionary, so two response headers
            // with the same name make this line throw ArgumentException. Data is null because a
            // delete returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteCourseOfferingById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteCourseOfferingByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo form and drops its ApiResponse. A missing id or a mapped
             // error surfaces as an exception from the awaited task.
             await DeleteCourseOfferingByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseOfferingById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseOfferingByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->DeleteCourseOfferingById");

            // Same template and placeholder as the synchronous delete; the steps below mirror it
            // except that the send is awaited.
            var path_ = "/ralvobex/courseOfferings/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call like the synchronous form, with the same rule that DefaultHeader
            // must not already hold Accept or If-Match.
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

            // Fills the {id} placeholder through ParameterToString, as in the synchronous delete.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match header, added only when non-null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read only after the awaited call has finished, so it always describes
            // a completed response.
            int statusCode = (int) response.StatusCode;

            // Same error mapping as the synchronous delete, using the same operation name, so one
            // factory handles both forms alike.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCourseOfferingById", response);
                if (exception != null) throw exception;
            }

            // No body is read; Data stays null and only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCourseOfferingDelete> DeletesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards every filter unchanged. The status code and headers are lost once only
             // Data is kept.
             ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> localVarResponse = DeletesCourseOfferingsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data is whatever Deserialize produced, so an empty result list or a null depends on
             // the response body, not on this method.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A GET on the deletes sub-path. No argument is required, so every parameter below is
            // optional.
            var path_ = "/ralvobex/courseOfferings/deletes";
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

            // Each optional argument adds query entries only when non-null, in this fixed order,
            // not the order of the arguments. For example, offset 0 and limit 25 give entries for
            // offset and then limit; 0 is non-null and is sent, while a null offset leaves the key
            // out entirely.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent: either may be sent alone, and no check
            // here compares them, so min greater than max is passed on as is.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes into the query, unlike useSnapshot below, which is sent as a header.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a Use-Snapshot header through ParameterToString. Added with Add, so a
            // Use-Snapshot key already in DefaultHeader makes this call throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before error mapping so that a successful response keeps its number in the
            // returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Errors are mapped under the name DeletesCourseOfferings, matching the async
                // form.
                Exception exception = ExceptionFactory("DeletesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of tracked delete records and cast to that
            // type. Deserialization runs only once the factory has let the response through.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingDelete>)));
        }

        /// <summary>
        /// DeletesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full response and keeps only Data, discarding the status and headers.
             ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> localVarResponse = await DeletesCourseOfferingsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>> DeletesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same sub-path and parameter handling as the synchronous form, with the send awaited.
            var path_ = "/ralvobex/courseOfferings/deletes";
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

            // Non-null arguments become query entries in the order of this chain, as in the
            // synchronous form.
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
            // The snapshot choice travels as a header here as well, not as a query entry.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form, so the factory cannot tell the two
                // apart.
                Exception exception = ExceptionFactory("DeletesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization and cast as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingDelete>)));
        }

        /// <summary>
        /// GetCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexCourseOffering> GetCourseOfferings (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
             // Passes all seventeen optional arguments through in declaration order and returns
             // only the deserialized list.
             ApiResponse<List<RalvoBexCourseOffering>> localVarResponse = GetCourseOfferingsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, instructionalTimePlanned, localCourseTitle, useSnapshot);
             // Status and headers are dropped; use the WithHttpInfo form when they are needed.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
            // The collection root is the path for both listing here and creating in
            // PostCourseOffering; only the HTTP method differs.
            var path_ = "/ralvobex/courseOfferings";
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

            // Paging by offset and limit and paging by pageToken and pageSize are each sent
            // whenever non-null. Nothing here stops both styles from being sent together.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // A pageToken is passed through ParameterToKeyValuePairs like the other filters; this
            // method does not read any token out of the response.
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
            // The filters from localCourseCode onward each add an entry only when set. For
            // example, schoolId 255901 and schoolYear 2022 with all else null give just those two
            // query entries, after any paging entries.
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Here id is an ordinary query filter on the list, unlike GetCourseOfferingsById,
            // where it fills the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (instructionalTimePlanned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionalTimePlanned", instructionalTimePlanned)); // query parameter
            if (localCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseTitle", localCourseTitle)); // query parameter
            // Use-Snapshot is a header here too, and the Add rule on a copied DefaultHeader
            // applies.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the name GetCourseOfferings with the raw response.
                Exception exception = ExceptionFactory("GetCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // The list is produced by Deserialize and cast. A null Data is passed back to the
            // caller unchanged.
            return new ApiResponse<List<RalvoBexCourseOffering>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseOffering>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseOffering>)));
        }

        /// <summary>
        /// GetCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexCourseOffering>> GetCourseOfferingsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
             // Forwards every argument unchanged to the awaited WithHttpInfo form and returns only
             // Data.
             ApiResponse<List<RalvoBexCourseOffering>> localVarResponse = await GetCourseOfferingsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, instructionalTimePlanned, localCourseTitle, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
            // Same root path and query building as the synchronous list, with the send awaited.
            var path_ = "/ralvobex/courseOfferings";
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

            // Each non-null argument becomes query entries, following the fixed order of this
            // chain.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // As in the synchronous form, token paging and offset paging are not checked against
            // each other.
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
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Query filter by id, separate from the path-based fetch.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (instructionalTimePlanned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionalTimePlanned", instructionalTimePlanned)); // query parameter
            if (localCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseTitle", localCourseTitle)); // query parameter
            // The snapshot flag is sent as a header, after all query entries are built.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited response is available.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous list.
                Exception exception = ExceptionFactory("GetCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast to a list of course offerings, as in the synchronous form.
            return new ApiResponse<List<RalvoBexCourseOffering>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseOffering>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseOffering>)));
        }

        /// <summary>
        /// GetCourseOfferingsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexCourseOffering GetCourseOfferingsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns the deserialized model only; the If-None-Match outcome shows in the status,
             // which this form drops.
             ApiResponse<RalvoBexCourseOffering> localVarResponse = GetCourseOfferingsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferingsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->GetCourseOfferingsById");

            // Here id fills the {id} path placeholder instead of being sent as a query filter.
            var path_ = "/ralvobex/courseOfferings/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body, so postBody_ stays null.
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

            // The null check is repeated after the required-parameter guard above, so with a valid
            // call the id is always added.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent as If-None-Match only when given. What the server answers to a matching tag,
            // and whether that status becomes an exception, is left to the server and to
            // ExceptionFactory.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot flag is a third header added with Add, so DefaultHeader must not
            // already contain it.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before mapping, so a status that the factory lets pass, such as a
            // not-modified reply, is still visible in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapped under GetCourseOfferingsById, the same name the async form uses.
                Exception exception = ExceptionFactory("GetCourseOfferingsById", response);
                if (exception != null) throw exception;
            }

            // A single model, not a list, is deserialized here. If the factory let a response
            // through that has no body, what Data holds is up to Deserialize.
            return new ApiResponse<RalvoBexCourseOffering>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseOffering) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseOffering)));
        }

        /// <summary>
        /// GetCourseOfferingsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and returns its Data, so a missing id surfaces from
             // the awaited task.
             ApiResponse<RalvoBexCourseOffering> localVarResponse = await GetCourseOfferingsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferingsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->GetCourseOfferingsById");

            // Same path template as the synchronous fetch.
            var path_ = "/ralvobex/courseOfferings/{id}";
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

            // Fills the path placeholder from id after ParameterToString.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header, added only when non-null.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional snapshot header, added last among the headers built from arguments.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous fetch.
                Exception exception = ExceptionFactory("GetCourseOfferingsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a single course offering, as in the synchronous form.
            return new ApiResponse<RalvoBexCourseOffering>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseOffering) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseOffering)));
        }

        /// <summary>
        /// GetCourseOfferingsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetCourseOfferingsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
             // Forwards thirteen optional arguments and returns the InlineResponse200 model from
             // the using alias at the top of the file.
             ApiResponse<InlineResponse200> localVarResponse = GetCourseOfferingsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, instructionalTimePlanned, localCourseTitle, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferingsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetCourseOfferingsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
            // A GET on the partitions sub-path; no argument is required.
            var path_ = "/ralvobex/courseOfferings/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent for this GET.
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

            // number is the first query entry when set; it is the only parameter here that the
            // list call lacks, besides the missing paging arguments.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds and filters that follow match those of GetCourseOfferings,
            // so the same filter values can be used for both calls.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // id is a query filter here, as in the list call.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (instructionalTimePlanned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionalTimePlanned", instructionalTimePlanned)); // query parameter
            if (localCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseTitle", localCourseTitle)); // query parameter
            // Snapshot flag as a header, under the same Add rule on the copied DefaultHeader.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before error mapping.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapped under GetCourseOfferingsPartitions.
                Exception exception = ExceptionFactory("GetCourseOfferingsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the aliased InlineResponse200 type rather than a list.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetCourseOfferingsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetCourseOfferingsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
             // Awaits the full response and returns only its Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetCourseOfferingsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, instructionalTimePlanned, localCourseTitle, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseOfferingsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCourseOfferingsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null)
        {
            // Same sub-path and building steps as the synchronous partitions call, with the send
            // awaited.
            var path_ = "/ralvobex/courseOfferings/partitions";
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

            // Non-null arguments become query entries in the order of this chain, starting with
            // number.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (instructionalTimePlanned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionalTimePlanned", instructionalTimePlanned)); // query parameter
            if (localCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseTitle", localCourseTitle)); // query parameter
            // The snapshot flag goes into the headers here as well.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited response has arrived.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetCourseOfferingsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same InlineResponse200 deserialization as the synchronous form.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCourseOfferingKeyChange> KeyChangesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six optional arguments and returns only the list of key-change
             // records.
             ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> localVarResponse = KeyChangesCourseOfferingsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A GET on the keyChanges sub-path, taking the same six parameters as the deletes
            // call.
            var path_ = "/ralvobex/courseOfferings/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No request body for this GET.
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

            // offset and limit are added only when non-null; a zero is still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds are sent independently, with no ordering check between them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot flag as a header, like the other reading operations.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapped under KeyChangesCourseOfferings.
                Exception exception = ExceptionFactory("KeyChangesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast to a list of tracked key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingKeyChange>)));
        }

        /// <summary>
        /// KeyChangesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and keeps only Data.
             ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> localVarResponse = await KeyChangesCourseOfferingsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourseOfferings 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>> KeyChangesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same sub-path as the synchronous form, with the send awaited.
            var path_ = "/ralvobex/courseOfferings/keyChanges";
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

            // Query entries are built in the same order as the synchronous form.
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
            // Snapshot flag sent as a header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call finishes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("KeyChangesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingKeyChange>)));
        }

        /// <summary>
        /// PostCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCourseOffering (RalvoBexCourseOffering courseOffering)
        {
             // Returns nothing: success is a normal return, and a failure arrives as an exception
             // from the guard or from ExceptionFactory.
             PostCourseOfferingWithHttpInfo(courseOffering);
        }

        /// <summary>
        /// PostCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostCourseOfferingWithHttpInfo (RalvoBexCourseOffering courseOffering)
        {
            // verify the required parameter 'courseOffering' is set
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PostCourseOffering");

            // POST goes to the collection root, the same path the list call reads with GET.
            var path_ = "/ralvobex/courseOfferings";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below by the serialized model before the request is
            // sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // application/json is offered as the Content-Type, matching the JSON serialization of
            // the body below.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model goes through ApiClient.Serialize, and that result, not the object, becomes
            // postBody_. The else branch passes the value on unchanged.
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody_ = courseOffering; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapped under PostCourseOffering, so the factory decides which statuses count as
                // a failed create.
                Exception exception = ExceptionFactory("PostCourseOffering", response);
                if (exception != null) throw exception;
            }

            // No response body is read for a create, so Data is null and only the status and
            // headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostCourseOfferingAsync (RalvoBexCourseOffering courseOffering)
        {
             // Awaits the WithHttpInfo form and drops its result.
             await PostCourseOfferingAsyncWithHttpInfo(courseOffering);
        }

        /// <summary>
        /// PostCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseOfferingAsyncWithHttpInfo (RalvoBexCourseOffering courseOffering)
        {
            // verify the required parameter 'courseOffering' is set
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PostCourseOffering");

            // Same collection root and POST method as the synchronous create.
            var path_ = "/ralvobex/courseOfferings";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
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

            // The model is serialized through ApiClient.Serialize, as in the synchronous create.
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody_ = courseOffering; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited response has arrived.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous create.
                Exception exception = ExceptionFactory("PostCourseOffering", response);
                if (exception != null) throw exception;
            }

            // Data is null; only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutCourseOffering (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
             // Forwards id, the model and the optional If-Match value, and returns nothing.
             PutCourseOfferingWithHttpInfo(id, courseOffering, ifMatch);
        }

        /// <summary>
        /// PutCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutCourseOfferingWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->PutCourseOffering");

            // verify the required parameter 'courseOffering' is set
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PutCourseOffering");

            // PUT uses the same {id} template as the fetch and the delete.
            var path_ = "/ralvobex/courseOfferings/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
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

            // The path id comes from the argument. Nothing here compares it with any id inside the
            // model being sent.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized through ApiClient.Serialize and becomes the request body.
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody_ = courseOffering; // byte array
            // If-Match is added only when given; without it the replace is sent without that
            // precondition header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapped under PutCourseOffering.
                Exception exception = ExceptionFactory("PutCourseOffering", response);
                if (exception != null) throw exception;
            }

            // A replace returns no model here, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutCourseOfferingAsync (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
             // Awaits the WithHttpInfo form; the id check runs before the courseOffering check, so
             // with both null the error names id.
             await PutCourseOfferingAsyncWithHttpInfo(id, courseOffering, ifMatch);
        }

        /// <summary>
        /// PutCourseOffering 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseOfferingAsyncWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->PutCourseOffering");

            // verify the required parameter 'courseOffering' is set
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PutCourseOffering");

            // Same path template and PUT method as the synchronous replace.
            var path_ = "/ralvobex/courseOfferings/{id}";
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

            // Fills the path placeholder from id, independent of the body contents.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the model into the request body, as in the synchronous replace.
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody_ = courseOffering; // byte array
            // Optional If-Match header, added after the body is set.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous replace.
                Exception exception = ExceptionFactory("PutCourseOffering", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with a null Data, like the other write operations.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
