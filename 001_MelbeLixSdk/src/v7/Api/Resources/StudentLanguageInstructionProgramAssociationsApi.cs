/*
 * Sends requests for the student language instruction program association resource under
 * /ralvobex/studentLanguageInstructionProgramAssociations: filtered lists, single lookups,
 * partitions, delete and key-change feeds, and create, replace and delete by id. Each of the eight
 * operations has four forms: a WithHttpInfo method that builds and sends the request and returns
 * an ApiResponse, an Async twin that awaits CallApiAsync, and two thin wrappers returning only
 * Data or nothing. The association model comes from the RalvoBexV7 alias, and the tracked-change
 * and partition types from RalvoBexStatePed. Every request reads Configuration and
 * ExceptionFactory at call time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using RalvoBexStatePed = MelbeLix.Sdk.Models.Resources;
using RalvoBexV7 = MelbeLix.Sdk.v7.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentLanguageInstructionProgramAssociationsApi : IStudentLanguageInstructionProgramAssociationsApi
    {
        /// <summary>
        /// Default delegate that returns null for any response and never raises. Both constructors
        /// overwrite it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentLanguageInstructionProgramAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentLanguageInstructionProgramAssociationsApi(String basePath)
        {
            // Creates a private Configuration holding only this base path, so token, default
            // headers and client are not shared with Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // From here on, each request method below passes its response and operation name to
            // this factory unless a caller assigns another one.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentLanguageInstructionProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentLanguageInstructionProgramAssociationsApi(Configuration configuration = null)
        {
            // Passing null, or omitting the argument, binds this instance to the shared
            // Configuration.Default object. Later edits to that object's headers or token
            // therefore show up in this instance's requests too.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors end the same way, so the exception behaviour does not depend on
            // which one was used.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base URL is read back from the REST client inside ApiClient, so it reflects that
            // client's current setting rather than the string given to the constructor.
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
                // A delegate combined from two or more targets is refused on every read. A
                // multicast call would return only the last target's exception, and the request
                // methods rely on one answer per response.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Returns the single delegate or null. The request methods treat null as "never
                // throw".
                return _exceptionFactory;
            }
            // No check on write: a multicast value is stored and only fails at the next read,
            // which happens after a request has been sent.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentLanguageInstructionProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentLanguageInstructionProgramAssociationById (string id, string ifMatch = null)
        {
             // Drops the ApiResponse. A caller of this form learns of failure only through the
             // required-id ApiException or an exception produced by ExceptionFactory.
             DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentLanguageInstructionProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->DeleteStudentLanguageInstructionProgramAssociationById");

            // DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo sends DELETE for
            // one record. The {id} placeholder here is paired with the pathParams_ entry of the
            // same name added below, and both are handed to CallApi.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader; the If-Match, Accept and Authorization entries
            // added below stay local to this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The body stays null for DELETE, yet the chosen Content-Type is still passed to
            // CallApi with the other request parts.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws ArgumentException when DefaultHeader already carries an Accept key,
            // because the copy keeps every default entry.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id goes into pathParams_ as text from ParameterToString and never into the query
            // string; the required check at the top has already rejected null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When given, ifMatch becomes the If-Match header, which under HTTP makes the delete
            // conditional on the server's current entity tag matching the value. A null ifMatch
            // sends an unconditional delete.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory runs, so even an accepted error status is reported in
            // the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Reading the property repeats the multicast check. A null factory means the method
            // returns normally for any status code.
            if (ExceptionFactory != null)
            {
                // The operation name passed here matches the sync wrapper's name and is the same
                // one the async version uses, so the factory cannot tell sync from async calls.
                Exception exception = ExceptionFactory("DeleteStudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // DELETE returns no data to deserialize. The ApiResponse holds the status code, the
            // response headers (ToDictionary throws if two share a name) and null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentLanguageInstructionProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the HttpInfo variant and discards its result. Exceptions, including the 400
             // ApiException for a null id, are stored in the returned task and surface when it is
             // awaited, not at the call itself.
             await DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentLanguageInstructionProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->DeleteStudentLanguageInstructionProgramAssociationById");

            // Builds the same DELETE request as the synchronous method. The only difference is
            // that the HTTP call below is awaited through CallApiAsync.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // As in the synchronous path, the copy keeps per-call headers out of
            // Configuration.DefaultHeader, which several concurrent async calls may share.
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

            // The path parameter is added under the key "id", which must match the {id}
            // placeholder in path_ for the value to land in the URL.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The same If-Match rule as the synchronous delete: present only when ifMatch is
            // non-null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status cast happens after the await resumes, once the response is complete.
            int statusCode = (int) response.StatusCode;

            // With a multicast factory assigned, this read throws InvalidOperationException inside
            // the async method, so it reaches the caller through the awaited task.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete.
                Exception exception = ExceptionFactory("DeleteStudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Null data with the status and headers; the void async wrapper above ignores this
            // object entirely.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Forwards all six arguments positionally in declared order to the HttpInfo method,
             // so a change to one signature must be mirrored in this call.
             ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> localVarResponse = DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only Data exactly as Deserialize produced it; status code and headers are
             // dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo sends a GET, not a
            // DELETE, to the deletes sub-path. It has no required parameters, so it skips the
            // pre-checks that the by-id methods make.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh header dictionary copied from the configuration, so the Use-Snapshot value
            // added below does not persist between calls.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // No body is sent, but a Content-Type is chosen and passed along the same way as for
            // requests that have one.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add rather than the indexer, so a duplicate Accept key in DefaultHeader throws
            // ArgumentException here.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Only non-null values become query entries. Example: offset 100, limit 50 and
            // minChangeVersion 7, with the rest null, yield entries offset, limit,
            // minChangeVersion in statement order; maxChangeVersion and totalCount are left out.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is tested for null only, so an explicit false is still sent as a query
            // parameter.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot is the one argument sent as a header; it is converted by
            // ParameterToString, not ParameterToKeyValuePairs.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the ApiResponse regardless of the factory's verdict.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through to the deserialization step below.
            if (ExceptionFactory != null)
            {
                // The name given to the factory matches the public wrapper's name.
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of the RalvoBexStatePed tracked-change delete
            // type and cast. A response body that does not fit that type fails inside
            // ApiClient.Deserialize or at this cast.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Awaits the async HttpInfo method with the six arguments in the same positional
             // order as the synchronous wrapper.
             ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> localVarResponse = await DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Only the deserialized list is returned; status and headers stay inside the
             // discarded ApiResponse.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Same deletes request as the synchronous version, sent with CallApiAsync; its
            // parameter handling must stay identical to the synchronous method for both forms to
            // behave alike.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader, so overlapping async calls never write into the
            // shared dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is chosen from a list that holds only application/json, even though
            // postBody_ stays null.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only if the client returned a non-null choice.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The same null-only filtering as the synchronous deletes method: 0, false and other
            // default-looking values are still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false totalCount is sent just like true; only null omits it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The header name Use-Snapshot is fixed here; changing it requires changing it in
            // every method, because each builds its own headers.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read once the awaited call has returned its response.
            int statusCode = (int) response.StatusCode;

            // A multicast factory makes this read throw after the request has been sent, and the
            // exception travels in the returned task.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous deletes call.
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the same list type as the synchronous version and wrapped with the
            // status and header dictionary.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
             // Passes twenty arguments positionally. Their order must match the HttpInfo
             // signature, because several neighbours share a type (string, long?, bool?) and a
             // swap would still compile.
             ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> localVarResponse = GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns Data only; the status and response headers from the HttpInfo call are not
             // available to callers of this form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
            // GetStudentLanguageInstructionProgramAssociationsWithHttpInfo sends a GET to the
            // collection path. All twenty arguments are optional and no pre-check runs.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copy of the default headers; only Accept, Use-Snapshot and Authorization are added
            // to it below.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is selected and passed on although this GET has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws ArgumentException on a duplicate Accept key inherited from DefaultHeader.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging arguments are not reconciled: offset, limit, pageToken and pageSize are each
            // sent whenever non-null, so both paging styles can appear in one request and the
            // server decides how they combine.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // minChangeVersion and maxChangeVersion go out as separate query entries; the code
            // neither orders nor compares them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is passed as a DateTime? to ParameterToKeyValuePairs, which determines its
            // text form in the query string.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // studentUniqueId is a string filter and, like every filter here, is omitted only when
            // null; an empty string is still sent.
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // dosage is an int? filter, so 0 is sent as a value and is distinct from leaving the
            // filter out.
            if (dosage != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dosage", dosage)); // query parameter
            if (englishLearnerParticipation != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id methods, where it
            // fills the {id} path placeholder.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is the only optional argument sent as a header rather than in the
            // query; Authorization follows, replacing any default value when a token is set.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Stored before the exception check so the ApiResponse can report it whatever the
            // factory decides.
            int statusCode = (int) response.StatusCode;

            // Null factory: no exception is raised for any status, and the body goes straight to
            // deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name identifies this list call to the factory.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of the RalvoBexV7 association model and casts it; the
            // headers become a dictionary that requires distinct names.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
             // Awaits the async HttpInfo method, forwarding all twenty arguments in the same
             // positional order as the synchronous wrapper.
             ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns the deserialized list alone once the awaited call completes.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
            // The async list request mirrors the synchronous one statement for statement, apart
            // from awaiting CallApiAsync.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, needed because concurrent async calls would otherwise write
            // into the same DefaultHeader dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Both selection steps use one-element lists containing application/json.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when SelectHeaderAccept returns a value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null-only filtering again. Example: pageSize 100 and a pageToken set, with offset
            // and limit null, produce pageToken then pageSize, following statement order rather
            // than argument order.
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
            // The DateTime filters beginDate and endDate are both formatted by
            // ParameterToKeyValuePairs; nothing here converts time zones.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (dosage != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dosage", dosage)); // query parameter
            if (englishLearnerParticipation != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // id is sent as a query filter in the list request, not as a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // The header is added with Add, so a Use-Snapshot key already present in DefaultHeader
            // makes this line throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is taken after the await resumes.
            int statusCode = (int) response.StatusCode;

            // Any exception thrown by the factory or by the multicast check is captured in the
            // task and surfaces when the caller awaits it.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous list call.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same list type and wrapping as the synchronous version.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
             // Forwards id, ifNoneMatch and useSnapshot positionally; id is required, and the
             // other two may be null.
             ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> localVarResponse = GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Returns the single deserialized association, not a list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            // GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo fetches one record.
            // The required id fills the {id} placeholder; the check above throws a local 400
            // ApiException before any request is built.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Default headers copied per call; up to two conditional or snapshot headers are added
            // below.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The Content-Type choice is passed to CallApi even though the body is null.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key coming from DefaultHeader makes Add throw.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is converted by ParameterToString and stored under "id" to match the
            // placeholder in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When given, ifNoneMatch becomes If-None-Match. Under HTTP the server may then answer
            // 304 Not Modified without a body when its entity tag matches, and that status reaches
            // ExceptionFactory like any other.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // useSnapshot adds a header, so a by-id GET can carry up to two optional headers
            // besides Accept and Authorization.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured as an int, so a 304 or any other status code is recorded unchanged in the
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, any status, including one without a body, proceeds to
            // deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory tell this single lookup apart from the list
                // query.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes one RalvoBexV7 association, not a list, and casts it to that type.
            return new ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
             // Awaits the async by-id method with the same three arguments.
             ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Hands back only the deserialized record.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            // Async by-id lookup: the id check runs inside the async method, so a null id yields a
            // faulted task rather than an immediate throw.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, as in the other async methods, so concurrent calls do not
            // alter shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is selected from application/json alone.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept comes only from the client's selection; no fallback is added when it returns
            // null.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path value under "id" must keep that key to match the {id} segment.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The same If-None-Match rule as the synchronous lookup.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added only for a non-null value; false is still sent.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response arrives.
            int statusCode = (int) response.StatusCode;

            // A null factory turns off status-based exceptions for this call.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous lookup.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Wraps a single deserialized association with the status code and the header
            // dictionary.
            return new ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStatePed.InlineResponse200 GetStudentLanguageInstructionProgramAssociationsPartitions (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
             // Forwards sixteen arguments positionally, starting with number instead of the paging
             // arguments that the list call takes.
             ApiResponse<RalvoBexStatePed.InlineResponse200> localVarResponse = GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns only the deserialized partition response object.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStatePed.InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
            // GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo sends a GET
            // to the partitions sub-path. It shares the list's filters but has no offset, limit,
            // pageToken, pageSize or totalCount; number is its only extra argument.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Header copy per call; the shared defaults are not modified.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is chosen from application/json alone and passed on with a null body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only for a non-null selection.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is sent only when non-null; the code does not check its range, so zero or a
            // negative value is forwarded unchanged.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The filters from beginDate onward match the list method's filter set, in the same
            // statement order.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (dosage != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dosage", dosage)); // query parameter
            if (englishLearnerParticipation != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // As in the list query, id here is a query filter, not a path value.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is added as a header when set, before the bearer token step.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is captured first, for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory: no exception for any status.
            if (ExceptionFactory != null)
            {
                // The factory receives the partitions operation name.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single InlineResponse200 object from the RalvoBexStatePed namespace
            // rather than a list, and casts it.
            return new ApiResponse<RalvoBexStatePed.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStatePed.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStatePed.InlineResponse200)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStatePed.InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsAsync (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
             // Awaits the async partitions method with the same sixteen arguments in the same
             // order.
             ApiResponse<RalvoBexStatePed.InlineResponse200> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns only the partition object; status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStatePed.InlineResponse200>> GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default)
        {
            // Async partitions request, built the same way as the synchronous version and awaited
            // through CallApiAsync.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header dictionary copied from the configuration.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The Content-Type choice is passed to CallApiAsync with the null body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key inherited from DefaultHeader makes Add throw.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is forwarded as is whenever non-null.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // beginDate and endDate are formatted by ParameterToKeyValuePairs, as in the
            // synchronous method.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (dosage != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dosage", dosage)); // query parameter
            if (englishLearnerParticipation != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // The snapshot flag is a header here too, not a query entry.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after the awaited call returns.
            int statusCode = (int) response.StatusCode;

            // Multicast-check failures and factory exceptions surface when the task is awaited.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous partitions call.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Wraps the single partition object with the status and header dictionary.
            return new ApiResponse<RalvoBexStatePed.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStatePed.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStatePed.InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Forwards the same six arguments as the deletes feed, in the same positional order.
             ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the deserialized list of key-change entries.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo sends a GET to
            // the keyChanges sub-path. Its parameters and request building match the deletes feed,
            // and only the path and result type differ.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copy of default headers, extended per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is chosen and passed although there is no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws on a duplicate Accept key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Example: limit 10 and maxChangeVersion 500, with the rest null, send only limit and
            // maxChangeVersion, in that order.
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
            // Use-Snapshot is sent as a header only when non-null.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is preserved for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null factory accepts every status.
            if (ExceptionFactory != null)
            {
                // The factory receives the key-changes operation name.
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of the RalvoBexStatePed tracked-change key-change type, then
            // cast.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Awaits the async key-changes method with the same arguments.
             ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Hands back only the list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Async key-changes request; apart from awaiting CallApiAsync, its parameter handling
            // mirrors the synchronous method.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so concurrent calls do not share mutations.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type selection for a bodiless GET, passed along like the rest.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is included only when the client's selection is non-null.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null-only filtering: 0 for offset or limit is still sent.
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
            // The header is added with Add and throws if DefaultHeader already has Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // A null factory disables status-based exceptions.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same list type and wrapping as the synchronous version.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentLanguageInstructionProgramAssociation (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
             // Void wrapper: the ApiResponse from the POST, including its status and headers, is
             // discarded.
             PostStudentLanguageInstructionProgramAssociationWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PostStudentLanguageInstructionProgramAssociation");

            // PostStudentLanguageInstructionProgramAssociationWithHttpInfo posts to the collection
            // path. The null check above throws a local 400 ApiException before any request work.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Default headers copied; only Accept and Authorization are added for a POST.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Here the Content-Type choice describes the serialized body that is actually sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key in DefaultHeader makes Add throw.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is serialized by ApiClient into the form CallApi sends as the body; there
            // are no query, path or form parameters.
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is the main result of a POST, since no data is deserialized.
            int statusCode = (int) response.StatusCode;

            // With a null factory, even an error status returns normally, so callers of the
            // HttpInfo form must check the status themselves.
            if (ExceptionFactory != null)
            {
                // The factory receives the POST operation name.
                Exception exception = ExceptionFactory("PostStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; data is null next to the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentLanguageInstructionProgramAssociationAsync (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
             // Awaits the async POST and discards its ApiResponse; a null model faults the
             // returned task with a 400 ApiException.
             await PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PostStudentLanguageInstructionProgramAssociation");

            // Async POST to the collection path, built like the synchronous version and awaited
            // through CallApiAsync.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy for the async POST.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The Content-Type chosen here goes with the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when selected.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is serialized through ApiClient before being sent.
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after the awaited response arrives.
            int statusCode = (int) response.StatusCode;

            // Exceptions from the factory are raised inside the async method and surface on await.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous POST.
                Exception exception = ExceptionFactory("PostStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentLanguageInstructionProgramAssociation (string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
             // Forwards id, the model and the optional ifMatch in positional order and discards
             // the ApiResponse.
             PutStudentLanguageInstructionProgramAssociationWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo (string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // PutStudentLanguageInstructionProgramAssociationWithHttpInfo replaces one record: id
            // fills the path and the model is the body. id is checked before the model, so when
            // both are null the 400 ApiException names id.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers; If-Match may be added to it below.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The Content-Type choice applies to the serialized model sent as the body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if DefaultHeader already contains Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id, converted by ParameterToString, fills the {id} segment through the "id" key.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized by ApiClient into the PUT body.
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array
            // When given, ifMatch becomes If-Match, which under HTTP asks the server to apply the
            // replacement only if the record's current entity tag matches.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is kept for the ApiResponse, the only outcome a PUT reports.
            int statusCode = (int) response.StatusCode;

            // A null factory means no status raises an exception.
            if (ExceptionFactory != null)
            {
                // The factory receives the PUT operation name.
                Exception exception = ExceptionFactory("PutStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No response body is deserialized; data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentLanguageInstructionProgramAssociationAsync (string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
             // Awaits the async PUT and ignores its ApiResponse; the required-parameter exceptions
             // fault the returned task instead of throwing at the call.
             await PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // Async PUT with the same two required checks in the same order: id first, then the
            // model.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy for the async PUT.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type for the serialized body, chosen from application/json alone.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only for a non-null selection.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path value is keyed "id" to fill the {id} placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array
            // If-Match is sent only when ifMatch is non-null; otherwise the replacement is
            // unconditional.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after the awaited call returns.
            int statusCode = (int) response.StatusCode;

            // A multicast factory makes this read throw after the PUT was sent, and the exception
            // surfaces on await.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous PUT.
                Exception exception = ExceptionFactory("PutStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only, with null data, as in the synchronous PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
