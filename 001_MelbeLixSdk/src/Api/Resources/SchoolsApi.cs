/*
 * Exposes the school endpoints under /ralvobex/schools as C# calls: delete by id, list, fetch by
 * id, partitions, tracked deletes, key changes, create and replace. Each operation has four forms.
 * The plain and Async forms only forward to the matching WithHttpInfo form and keep its Data. The
 * WithHttpInfo forms do the work: they build fresh path, query and header collections per call,
 * add Accept, conditional, snapshot and Bearer headers, send through Configuration.ApiClient, and
 * hand the response to ExceptionFactory before deserializing any body. The Configuration property
 * and the ExceptionFactory hook are the only state the calls share, and both constructors set
 * them.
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
    public partial class SchoolsApi : ISchoolsApi
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its initial delegate returns null for any operation
        /// name and response, so no response becomes an exception. Both constructors overwrite it,
        /// so after construction the field holds whatever Configuration.DefaultExceptionFactory
        /// supplied.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchoolsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public SchoolsApi(String basePath)
        {
            // Creates a new Configuration that carries only the given base path, so this instance
            // does not use Configuration.Default. Every later call reads headers, token and
            // ApiClient from this object.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned after Configuration so the hook is installed once the configuration exists.
            // Any later assignment to ExceptionFactory replaces it for every call made on this
            // instance.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchoolsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SchoolsApi(Configuration configuration = null)
        {
            // Omitting the argument or passing null falls back to Configuration.Default. Otherwise
            // the caller's object is kept by reference, and each call reads AccessToken and
            // DefaultHeader from it at request time, so later changes to that object affect
            // subsequent calls.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Installs the same default hook as the base-path constructor, so both entry points
            // start from the same exception mapping until ExceptionFactory is reassigned.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the base URL from the RestSharp client held by Configuration.ApiClient and
            // converts it with ToString, so the result reflects that client's current setting
            // rather than the string given to a constructor.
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
            // Validation runs on every read, and each API method reads the hook before inspecting
            // a response. A delegate with more than one entry in its invocation list is rejected
            // because each call site expects exactly one Exception back; a multicast delegate
            // would run every handler and return only the last handler's result.
            get
            {
                // The null test comes first so an unset hook is returned as null instead of
                // failing on GetInvocationList. The API methods then treat null as "no error
                // mapping".
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A single-target delegate or null reaches this point and is returned unchanged.
                return _exceptionFactory;
            }
            // The setter stores anything, including null or a combined delegate. A multicast value
            // is only reported on the next read, which happens inside the next API call after the
            // HTTP request has already been sent.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteSchoolById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteSchoolById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so callers learn only success or an exception. To read
             // the status code or response headers, call DeleteSchoolByIdWithHttpInfo directly.
             DeleteSchoolByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSchoolById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteSchoolByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->DeleteSchoolById");

            // The {id} token pairs with the "id" key added to pathParams_ below. Both must keep
            // the same spelling, or the placeholder has no matching value.
            var path_ = "/ralvobex/schools/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Starts from a copy of Configuration.DefaultHeader so that the Accept, If-Match and
            // Authorization entries added for this request do not change the configuration's
            // defaults. The copy uses the default case-sensitive string comparer.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Asks ApiClient to choose a Content-Type from the one-entry JSON list. A DELETE sends
            // postBody_ as null, but the chosen type is still passed to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // SelectHeaderAccept picks from the same JSON-only list. A null result means no Accept
            // header is added.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Dictionary.Add throws ArgumentException if the copied defaults already contain an
            // "Accept" key with identical casing. The Authorization header further down uses the
            // indexer instead and overwrites any default.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString produces the text stored under the "id" key, which is the value
            // for the {id} segment of path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is the HTTP precondition header: a supplied entity tag asks for the delete
            // to happen only if the resource still carries that tag. When ifMatch is null the
            // header is omitted. After this, Authorization is set to "Bearer " plus the token, but
            // only when AccessToken is neither null nor empty.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casts RestSharp's HttpStatusCode to its number, e.g. HttpStatusCode.NoContent
            // becomes 204, which is the value ApiResponse stores.
            int statusCode = (int) response.StatusCode;

            // Reading ExceptionFactory runs the getter's multicast check, which can throw
            // InvalidOperationException at this point. A null hook skips error mapping, so every
            // response, whatever its status, reaches the return below.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory tailor its handling per endpoint. A
                // non-null result is thrown as is, so the caller sees the factory's exception
                // type, which need not be ApiException.
                Exception exception = ExceptionFactory("DeleteSchoolById", response);
                if (exception != null) throw exception;
            }

            // Data is null because this operation never reads the body. Headers become a
            // name-to-text dictionary. ToDictionary throws ArgumentException if the response
            // repeats a header name, and each value is turned into text with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteSchoolById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteSchoolByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the full-info variant and drops its result, so any failure surfaces as the
             // exception thrown when the task is awaited.
             await DeleteSchoolByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSchoolById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->DeleteSchoolById");

            // Because this method is async, the ApiException for a null id above is not thrown at
            // the call site. It is stored in the returned task and rethrown when that task is
            // awaited. From here on the request is built as in the synchronous
            // DeleteSchoolByIdWithHttpInfo.
            var path_ = "/ralvobex/schools/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy of the default headers, so concurrent calls on one
            // instance do not add entries to the same dictionary.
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
            // Same Accept rule as the synchronous form: Add fails if the defaults already hold
            // that exact key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional delete as in the synchronous form. A non-null ifMatch adds If-Match, and
            // Add throws if the defaults already hold that key.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read only after CallApiAsync completes. The await hands control back to the caller
            // while the request is pending. An exception thrown by CallApiAsync itself propagates
            // before this line and never reaches ExceptionFactory.
            int statusCode = (int) response.StatusCode;

            // Uses the same operation name as the synchronous path, so the factory cannot tell the
            // two apart and maps both the same way.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSchoolById", response);
                if (exception != null) throw exception;
            }

            // Data stays null for a delete; only the status and headers are reported.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexSchoolDelete> DeletesSchools (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six optional arguments unchanged and in the same order. It returns
             // only the deserialized list and drops the status and headers held in
             // localVarResponse.
             ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> localVarResponse = DeletesSchoolsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed path with no placeholder, so pathParams_ stays empty. The filters travel in
            // the query string and the Use-Snapshot header instead.
            var path_ = "/ralvobex/schools/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Fresh copy of the defaults for this call, as in every other operation here.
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

            // Each filter is added only when it has a value. The test is against null, not zero or
            // false, so offset 0 or totalCount false is still sent. With offset 50 and limit 25,
            // the list holds the offset pairs, then the limit pairs, in the order of this code.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent independently. Either one may be given alone, and
            // the client does not check that the minimum is below the maximum.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot goes into a Use-Snapshot header, not the query string. ParameterToString
            // renders the bool, and Add throws if the copied defaults already contain that key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For example, HttpStatusCode.OK becomes 200 here before the factory sees the
            // response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Failures for this endpoint reach the factory under the name DeletesSchools.
                Exception exception = ExceptionFactory("DeletesSchools", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of TrackedChangesRalvoBexSchoolDelete only
            // after the factory returned no exception. The explicit cast throws
            // InvalidCastException if Deserialize returns another type, while a null result passes
            // through as a null list.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolDelete>)));
        }

        /// <summary>
        /// DeletesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async wrapper: awaits DeletesSchoolsAsyncWithHttpInfo and returns Data exactly as
             // deserialized; no empty list is substituted for null.
             ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> localVarResponse = await DeletesSchoolsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>> DeletesSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint and parameter mapping as DeletesSchoolsWithHttpInfo. Keep the two
            // query lists in step when changing either one, or sync and async callers get
            // different requests for the same arguments.
            var path_ = "/ralvobex/schools/deletes";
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

            // Null-only tests as in the synchronous form: limit 0 or minChangeVersion 0 is sent,
            // and only absent values are skipped.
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
            // The snapshot flag goes to the header, and Add throws on a duplicate default key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call. Transport exceptions from CallApiAsync propagate before
            // this line and bypass the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSchools", response);
                if (exception != null) throw exception;
            }

            // Same cast-and-deserialize step as the synchronous form; a value of another type
            // throws InvalidCastException inside the task.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolDelete>)));
        }

        /// <summary>
        /// GetSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexSchool> GetSchools (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Passes all twenty-five filters by position to GetSchoolsWithHttpInfo. The order
             // must match that signature exactly, because neighbouring strings such as
             // nameOfInstitution and shortNameOfInstitution would be silently swapped if
             // reordered.
             ApiResponse<List<RalvoBexSchool>> localVarResponse = GetSchoolsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, schoolId, localEducationAgencyId, charterApprovalSchoolYear, administrativeFundingControlDescriptor, charterApprovalAgencyTypeDescriptor, charterStatusDescriptor, internetAccessDescriptor, magnetSpecialProgramEmphasisSchoolDescriptor, schoolTypeDescriptor, titleIPartASchoolDesignationDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // The list endpoint accepts two paging styles in the query, offset/limit and
            // pageToken/pageSize. The code sends whichever the caller sets, including both at
            // once; it does not choose between them.
            var path_ = "/ralvobex/schools";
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

            // Query pairs are appended in code order. With offset 0, limit 25 and schoolId 255901,
            // the list holds the offset, limit and schoolId pairs in that order, and each null
            // filter adds nothing.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is passed to ParameterToKeyValuePairs as the raw string whenever it is
            // non-null, whatever its content.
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
            // schoolId and localEducationAgencyId are long? values. Null omits the filter, while 0
            // is still sent as a value.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (charterApprovalSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalSchoolYear", charterApprovalSchoolYear)); // query parameter
            // Descriptor filters are plain strings handed through as given; the client does not
            // check their format.
            if (administrativeFundingControlDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptor", administrativeFundingControlDescriptor)); // query parameter
            if (charterApprovalAgencyTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalAgencyTypeDescriptor", charterApprovalAgencyTypeDescriptor)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (internetAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessDescriptor", internetAccessDescriptor)); // query parameter
            if (magnetSpecialProgramEmphasisSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "magnetSpecialProgramEmphasisSchoolDescriptor", magnetSpecialProgramEmphasisSchoolDescriptor)); // query parameter
            if (schoolTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolTypeDescriptor", schoolTypeDescriptor)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            // Here id is just one more query filter, unlike GetSchoolsById, where it fills the
            // {id} path segment. A null id simply leaves it out.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // useSnapshot is the one parameter in this list that goes to a header. Its position
            // among the query filters has no effect on the query order. Add throws if Use-Snapshot
            // is already a default header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            // These are the last query filters. After them, Authorization is set through the
            // indexer to "Bearer " plus the token only when AccessToken is non-empty. With no
            // token the request goes out without it, and the server's answer reaches
            // ExceptionFactory like any other.
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For example, 200 for a successful page; the factory decides what any other status
            // means.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Named GetSchools for the factory, so a rejected filter combination is reported
                // through whatever exception the factory builds for that name.
                Exception exception = ExceptionFactory("GetSchools", response);
                if (exception != null) throw exception;
            }

            // Only the body is deserialized, as a list of RalvoBexSchool. Any other response
            // information is available only through this header dictionary, so callers who need it
            // must use this WithHttpInfo form.
            return new ApiResponse<List<RalvoBexSchool>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchool>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchool>)));
        }

        /// <summary>
        /// GetSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexSchool>> GetSchoolsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Async counterpart of GetSchools. The twenty-five arguments go by position to
             // GetSchoolsAsyncWithHttpInfo in the same order.
             ApiResponse<List<RalvoBexSchool>> localVarResponse = await GetSchoolsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, schoolId, localEducationAgencyId, charterApprovalSchoolYear, administrativeFundingControlDescriptor, charterApprovalAgencyTypeDescriptor, charterStatusDescriptor, internetAccessDescriptor, magnetSpecialProgramEmphasisSchoolDescriptor, schoolTypeDescriptor, titleIPartASchoolDesignationDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Mirrors GetSchoolsWithHttpInfo step by step. A filter added to one must be added to
            // the other, or the sync and async requests differ for the same arguments.
            var path_ = "/ralvobex/schools";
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

            // Null checks as in the synchronous form, so offset 0 and totalCount false are still
            // transmitted.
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
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (charterApprovalSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalSchoolYear", charterApprovalSchoolYear)); // query parameter
            if (administrativeFundingControlDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptor", administrativeFundingControlDescriptor)); // query parameter
            if (charterApprovalAgencyTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalAgencyTypeDescriptor", charterApprovalAgencyTypeDescriptor)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (internetAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessDescriptor", internetAccessDescriptor)); // query parameter
            if (magnetSpecialProgramEmphasisSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "magnetSpecialProgramEmphasisSchoolDescriptor", magnetSpecialProgramEmphasisSchoolDescriptor)); // query parameter
            if (schoolTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolTypeDescriptor", schoolTypeDescriptor)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // The snapshot flag is handled as a header here too, with the same duplicate-key rule
            // for Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after the await. Transport failures thrown by CallApiAsync never
            // reach this line or the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchools", response);
                if (exception != null) throw exception;
            }

            // Same cast-and-deserialize step as the synchronous list call.
            return new ApiResponse<List<RalvoBexSchool>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchool>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchool>)));
        }

        /// <summary>
        /// GetSchoolsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexSchool GetSchoolsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized school and drops the status and headers. Callers
             // using ifNoneMatch who need to tell a not-modified answer from a full one must call
             // GetSchoolsByIdWithHttpInfo.
             ApiResponse<RalvoBexSchool> localVarResponse = GetSchoolsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->GetSchoolsById");

            // Same {id} template as delete and put. The id fills the path here, not the query
            // string as in GetSchools.
            var path_ = "/ralvobex/schools/{id}";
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

            // The ParameterToString output becomes the value for the {id} segment.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds. Under HTTP
            // conditional-request rules, a matching tag lets the server answer 304 Not Modified
            // without a body instead of resending the school.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The Use-Snapshot header is added only when the flag is set. Both this and
            // If-None-Match use Add, so either one already present in the defaults throws
            // ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For example, 304 if the server answered Not Modified, 200 with a full school. The
            // factory receives the response and decides whether either one is an error.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Named GetSchoolsById so the factory can handle a missing school for this
                // endpoint in its own way.
                Exception exception = ExceptionFactory("GetSchoolsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes one RalvoBexSchool. The cast lets a null result through as null Data,
            // and a different type throws InvalidCastException.
            return new ApiResponse<RalvoBexSchool>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchool) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchool)));
        }

        /// <summary>
        /// GetSchoolsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexSchool> GetSchoolsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the full-info call and returns only Data, as the synchronous GetSchoolsById
             // does.
             ApiResponse<RalvoBexSchool> localVarResponse = await GetSchoolsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->GetSchoolsById");

            // Built as in GetSchoolsByIdWithHttpInfo. The ApiException for a null id above lands
            // in the returned task, because the method is async.
            var path_ = "/ralvobex/schools/{id}";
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional GET header, identical to the synchronous form.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once CallApiAsync has completed; the conditional status is visible here just as
            // in the synchronous form.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchoolsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization, the same as the synchronous form.
            return new ApiResponse<RalvoBexSchool>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchool) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchool)));
        }

        /// <summary>
        /// GetSchoolsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetSchoolsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Forwards twenty-one arguments by position to GetSchoolsPartitionsWithHttpInfo. The
             // filter set is that of GetSchools without offset, limit, pageToken, pageSize and
             // totalCount, with number added first.
             ApiResponse<InlineResponse200> localVarResponse = GetSchoolsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, schoolId, localEducationAgencyId, charterApprovalSchoolYear, administrativeFundingControlDescriptor, charterApprovalAgencyTypeDescriptor, charterStatusDescriptor, internetAccessDescriptor, magnetSpecialProgramEmphasisSchoolDescriptor, schoolTypeDescriptor, titleIPartASchoolDesignationDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetSchoolsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Fixed path. number goes first in the query, followed by the change-version window
            // and the school filters.
            var path_ = "/ralvobex/schools/partitions";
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

            // number is an int? like the other numeric filters: 0 is sent, null omits it, and the
            // client enforces no range.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (charterApprovalSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalSchoolYear", charterApprovalSchoolYear)); // query parameter
            if (administrativeFundingControlDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptor", administrativeFundingControlDescriptor)); // query parameter
            if (charterApprovalAgencyTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalAgencyTypeDescriptor", charterApprovalAgencyTypeDescriptor)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (internetAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessDescriptor", internetAccessDescriptor)); // query parameter
            if (magnetSpecialProgramEmphasisSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "magnetSpecialProgramEmphasisSchoolDescriptor", magnetSpecialProgramEmphasisSchoolDescriptor)); // query parameter
            if (schoolTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolTypeDescriptor", schoolTypeDescriptor)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            // id is a query filter here, as in GetSchools, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // The snapshot flag goes to the header rather than the query string, with the usual
            // duplicate-key rule for Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status, e.g. 200, stored in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchoolsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one InlineResponse200 object rather than a list, unlike the
            // list-returning reads in this class.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetSchoolsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetSchoolsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Async wrapper with the same twenty-one arguments in the same order as the
             // synchronous GetSchoolsPartitions.
             ApiResponse<InlineResponse200> localVarResponse = await GetSchoolsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, schoolId, localEducationAgencyId, charterApprovalSchoolYear, administrativeFundingControlDescriptor, charterApprovalAgencyTypeDescriptor, charterStatusDescriptor, internetAccessDescriptor, magnetSpecialProgramEmphasisSchoolDescriptor, schoolTypeDescriptor, titleIPartASchoolDesignationDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Mirrors GetSchoolsPartitionsWithHttpInfo; keep both parameter mappings identical.
            var path_ = "/ralvobex/schools/partitions";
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

            // number and the change-version bounds are added only when non-null. With
            // minChangeVersion 100 and maxChangeVersion 200, both pairs are sent in that order,
            // and the client does not check their relation.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (charterApprovalSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalSchoolYear", charterApprovalSchoolYear)); // query parameter
            if (administrativeFundingControlDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptor", administrativeFundingControlDescriptor)); // query parameter
            if (charterApprovalAgencyTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalAgencyTypeDescriptor", charterApprovalAgencyTypeDescriptor)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (internetAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessDescriptor", internetAccessDescriptor)); // query parameter
            if (magnetSpecialProgramEmphasisSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "magnetSpecialProgramEmphasisSchoolDescriptor", magnetSpecialProgramEmphasisSchoolDescriptor)); // query parameter
            if (schoolTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolTypeDescriptor", schoolTypeDescriptor)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // Snapshot header, as in the synchronous form.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call; exceptions from CallApiAsync itself skip this line and
            // the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchoolsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same single-object deserialization as the synchronous partitions call.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexSchoolKeyChange> KeyChangesSchools (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the list of tracked key changes. It takes the same six arguments as
             // DeletesSchools, in the same order.
             ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> localVarResponse = KeyChangesSchoolsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed path. The parameters are mapped exactly as for the deletes endpoint:
            // offset/limit, change-version window and totalCount in the query, snapshot in a
            // header.
            var path_ = "/ralvobex/schools/keyChanges";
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

            // Null-only tests, so offset 0 or limit 0 is still sent.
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
            // Use-Snapshot header via Add; a matching default key makes this throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status, e.g. 200, taken before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Named KeyChangesSchools so the factory can map this endpoint's failures
                // separately from DeletesSchools, which shares its parameters.
                Exception exception = ExceptionFactory("KeyChangesSchools", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of TrackedChangesRalvoBexSchoolKeyChange. The cast passes
            // null through and rejects any other type.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolKeyChange>)));
        }

        /// <summary>
        /// KeyChangesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async wrapper returning only the deserialized list.
             ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> localVarResponse = await KeyChangesSchoolsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSchools 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>> KeyChangesSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors KeyChangesSchoolsWithHttpInfo; keep the two query mappings in step.
            var path_ = "/ralvobex/schools/keyChanges";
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
            // Snapshot header, added only when the flag is non-null.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await; a faulted CallApiAsync never reaches the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSchools", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization as the synchronous key-changes call.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolKeyChange>)));
        }

        /// <summary>
        /// PostSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSchool (RalvoBexSchool school)
        {
             // Discards the response; success is shown only by returning without an exception.
             PostSchoolWithHttpInfo(school);
        }

        /// <summary>
        /// PostSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostSchoolWithHttpInfo (RalvoBexSchool school)
        {
            // verify the required parameter 'school' is set
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->PostSchool");

            // Posts to the collection path with no placeholder. school is the only input and
            // travels in the body.
            var path_ = "/ralvobex/schools";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced below by the serialized school.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Unlike the reads, the selected Content-Type here describes an actual request body,
            // the serialized school.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // school was checked for null above, so this branch runs ApiClient.Serialize on it,
            // and the result becomes the request body.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody_ = school; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the create, e.g. 201 or 200, for the factory and the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Named PostSchool. A rejected create becomes whatever exception the factory
                // returns for that name and response.
                Exception exception = ExceptionFactory("PostSchool", response);
                if (exception != null) throw exception;
            }

            // No body is read for a create. Anything the server returns in headers is visible only
            // in this dictionary, which the plain PostSchool discards.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostSchoolAsync (RalvoBexSchool school)
        {
             // Awaits the full-info create and drops its result.
             await PostSchoolAsyncWithHttpInfo(school);
        }

        /// <summary>
        /// PostSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolAsyncWithHttpInfo (RalvoBexSchool school)
        {
            // verify the required parameter 'school' is set
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->PostSchool");

            // The ApiException for a null school above is captured in the returned task, as in the
            // other async methods. The rest mirrors PostSchoolWithHttpInfo.
            var path_ = "/ralvobex/schools";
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

            // Serialization runs before the await, so a serializer exception faults the returned
            // task before any request is sent.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody_ = school; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await; transport failures propagate without reaching the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSchool", response);
                if (exception != null) throw exception;
            }

            // Create returns no data, only status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutSchool (string id, RalvoBexSchool school, string ifMatch = null)
        {
             // Arguments run id, school, ifMatch, matching PutSchoolWithHttpInfo. Only ifMatch may
             // be omitted.
             PutSchoolWithHttpInfo(id, school, ifMatch);
        }

        /// <summary>
        /// PutSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutSchoolWithHttpInfo (string id, RalvoBexSchool school, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->PutSchool");

            // verify the required parameter 'school' is set
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->PutSchool");

            // Same {id} template as the single-school GET and DELETE. id selects the target, and
            // the body carries the replacement.
            var path_ = "/ralvobex/schools/{id}";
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

            // Path value for {id}. Nothing here compares it with any id inside school, so both are
            // sent as given.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The non-null school is serialized into the body, as in PostSchool.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody_ = school; // byte array
            // Optional If-Match makes the replace conditional on the resource's current entity
            // tag, the same header DeleteSchoolById uses. After it, the Bearer header is set only
            // when AccessToken is non-empty.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the replace, e.g. 204, recorded before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Named PutSchool. A failed precondition on If-Match comes back as a status the
                // factory maps like any other.
                Exception exception = ExceptionFactory("PutSchool", response);
                if (exception != null) throw exception;
            }

            // No body is read; only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutSchoolAsync (string id, RalvoBexSchool school, string ifMatch = null)
        {
             // Awaits the full-info replace and drops its result.
             await PutSchoolAsyncWithHttpInfo(id, school, ifMatch);
        }

        /// <summary>
        /// PutSchool 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolAsyncWithHttpInfo (string id, RalvoBexSchool school, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->PutSchool");

            // verify the required parameter 'school' is set
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->PutSchool");

            // Both ApiExceptions above, for a null id or a null school, are stored in the returned
            // task rather than thrown at the call site. The rest mirrors PutSchoolWithHttpInfo.
            var path_ = "/ralvobex/schools/{id}";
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

            // The id fills {id}; the body serialization follows, before any await.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (school != null && school.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody_ = school; // byte array
            // Conditional replace header, identical to the synchronous form.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call; exceptions from CallApiAsync itself skip the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSchool", response);
                if (exception != null) throw exception;
            }

            // Data is null; the replace reports only status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
