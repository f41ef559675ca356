/*
 * Sends section requests to /ralvobex/sections: delete and replace by id, read by id, filtered
 * list reads, tracked deletes and key changes, and create. Each operation has a WithHttpInfo
 * method that builds and sends the request and a thin wrapper returning only Data or nothing, and
 * each of those has an Async twin that awaits CallApiAsync instead of calling CallApi. Every
 * WithHttpInfo body keeps one order: reject missing required arguments, copy default headers,
 * choose Content-Type and Accept, add path, query, header and body values, add the bearer token,
 * send, consult ExceptionFactory, then wrap the result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class SectionsApi : ISectionsApi
    {
        /// <summary>
        /// Starts as a delegate that answers every response with null, meaning no exception; both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public SectionsApi(String basePath)
        {
            // A new Configuration carrying only this base path, so this instance's token and
            // default headers start from that new object, not from the one held by
            // Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the setter, which stores any delegate unchecked; a combined delegate
            // would only be rejected on the first read inside an API call.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SectionsApi(Configuration configuration = null)
        {
            // Passing nothing or null uses Configuration.Default; any other instance is kept by
            // reference, so later changes to its AccessToken or DefaultHeader apply to the next
            // request.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Taken from the RestSharp client's BaseUrl rather than from Configuration.BasePath,
            // so it shows the address held by the client in use.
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
                // A delegate combined with += has more than one target, and reading it throws.
                // Every operation reads this property only after its request has gone out, so the
                // failure comes after the server has acted.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // No check on write; assigning null disables error checking, and every response,
            // whatever its status, is then handed on to deserialization.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteSectionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteSectionById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a caller sees failure only as an exception thrown
             // from the WithHttpInfo call.
             DeleteSectionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSectionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteSectionByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeleteSectionById");

            // The template keeps the {id} placeholder; the value travels separately in pathParams_
            // under the key id for CallApi to place.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy, so the If-Match, Accept and Authorization entries added below stay
            // out of the shared DefaultHeader; adding a key already present in that default set
            // throws ArgumentException.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi even though this DELETE sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id was already rejected when null, so it always reaches pathParams_ here, converted
            // by ParameterToString.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries an entity tag for a conditional delete and is sent only when given;
            // without it no condition is attached to the request.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric HTTP code taken from the response enum, for example NoContent becomes 204.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, a delete that the server refused still returns normally,
            // and only statusCode shows the refusal.
            if (ExceptionFactory != null)
            {
                // The sync and async paths pass the same name, DeleteSectionById, so a factory
                // cannot tell them apart.
                Exception exception = ExceptionFactory("DeleteSectionById", response);
                if (exception != null) throw exception;
            }

            // A delete returns no data; the wrapper holds only the status code and the header
            // dictionary, and ToDictionary throws if the response repeats a header name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteSectionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteSectionByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting rethrows any exception from the inner call, including the ApiException for
             // a null id, which an async method stores in its Task instead of throwing at the call
             // site.
             await DeleteSectionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSectionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSectionByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeleteSectionById");

            // Same template and placeholder as the synchronous delete; the two bodies must be kept
            // in step when either changes.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call, since concurrent async calls may share this instance and its
            // DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen and passed along although the request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is known non-null at this point because of the check above.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given; a null ifMatch leaves the delete without an entity-tag
            // condition.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await, once the response has completed.
            int statusCode = (int) response.StatusCode;

            // This null check and the call below each read the property, so a multicast delegate
            // fails on the first read.
            if (ExceptionFactory != null)
            {
                // A null return from the factory accepts the response.
                Exception exception = ExceptionFactory("DeleteSectionById", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous version, Data is null and only status and headers are
            // reported.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete> DeletesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list; status code and response headers are dropped,
             // so a caller needing them must use DeletesSectionsWithHttpInfo.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> localVarResponse = DeletesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Tracked-deletes feed at a fixed path; there is no required argument, so nothing is
            // rejected before the request is sent.
            var path_ = "/ralvobex/sections/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Default headers are copied so per-call additions do not change the configuration.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Used by CallApi even though this GET sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging and change-version filters are sent only when set; for example
            // minChangeVersion 100 with maxChangeVersion null adds just the minChangeVersion pair.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is still sent, since only null is skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header and uses Add, so a default header of the same
            // name makes the call throw ArgumentException before sending.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The enum status cast to its number, e.g. 200 for OK.
            int statusCode = (int) response.StatusCode;

            // With no factory, error statuses are not turned into exceptions and their bodies go
            // on to Deserialize.
            if (ExceptionFactory != null)
            {
                // The name matches the one used by the async twin.
                Exception exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            // The object returned by Deserialize is cast to a list of
            // TrackedChangesRalvoBexSectionDelete; a null result stays null.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// DeletesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the full call and returns only its Data, so status and headers are lost here
             // as in the synchronous wrapper.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> localVarResponse = await DeletesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same fixed path as the synchronous feed read.
            var path_ = "/ralvobex/sections/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied so concurrent calls do not add headers to each other's dictionaries.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed on though the GET has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same rule as elsewhere: a filter is added only when non-null, and offset 0 is a real
            // value that is sent.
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
            // A header, not a query pair; a duplicate key with DefaultHeader throws.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response completes.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through to deserialization.
            if (ExceptionFactory != null)
            {
                // The factory sees the same operation name as the synchronous path.
                Exception exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast the same way as the synchronous version.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// GetSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<RalvoBexSection> GetSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
             // Forwards all 24 arguments by position; several share a type such as string or int?,
             // so a reordering here would still compile but send values under the wrong names.
             ApiResponse<System.Collections.Generic.List<RalvoBexSection>> localVarResponse = GetSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, snapshotIdentifier);
             // Only Data is returned; status and headers are discarded.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<RalvoBexSection>> GetSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
            // No required arguments, so a call with every default sends a bare GET for the whole
            // collection.
            var path_ = "/ralvobex/sections";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy per call keeps the Accept, Snapshot-Identifier and Authorization
            // additions out of the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen for CallApi although the request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A null Accept value from SelectHeaderAccept leaves any default Accept header in
            // place.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Query pairs follow the order of these checks, not the order a caller names the
            // arguments; schoolYear 2022 with offset 0 yields the offset pair first, then
            // schoolYear.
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
            if (sectionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // schoolId and locationSchoolId are separate filters; setting only schoolId adds just
            // the schoolId pair.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            // The descriptor filters are plain strings passed unchanged to
            // ParameterToKeyValuePairs; an empty string is non-null and is still sent.
            if (availableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            // The two double filters go through the same helper; 0.0 is non-null and is sent.
            if (availableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            // Here id is an optional query filter, unlike the required path id used by
            // GetSectionsById.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // false is sent, because only null is skipped.
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            // sequenceOfCourse 0 is sent like any other non-null value.
            if (sequenceOfCourse != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // The only header parameter of the list read; a default header with the same key makes
            // Add throw.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric HTTP status of the list read.
            int statusCode = (int) response.StatusCode;

            // A null factory means even 4xx and 5xx replies are passed to Deserialize.
            if (ExceptionFactory != null)
            {
                // The name GetSections, shared with the async path.
                Exception exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // The response body is deserialized and cast to a list of RalvoBexSection.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexSection>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexSection>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexSection>)));
        }

        /// <summary>
        /// GetSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSection>> GetSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
             // Positional forwarding of all 24 arguments, so this line must match
             // GetSectionsAsyncWithHttpInfo's parameter order exactly.
             ApiResponse<System.Collections.Generic.List<RalvoBexSection>> localVarResponse = await GetSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, snapshotIdentifier);
             // Returns only Data; the awaited wrapper's status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
        {
            // Same collection path as the synchronous read; both bodies build identical requests.
            var path_ = "/ralvobex/sections";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call so concurrent reads on one instance keep separate header sets.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed along though the GET carries no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each non-null filter becomes one or more pairs in the order of these checks.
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
            if (sectionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // schoolId and schoolYear are independent; setting both adds two pairs, schoolId
            // first.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            if (availableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            // Double filters are sent whenever non-null, 0.0 included.
            if (availableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            // Optional query filter named id, distinct from the required path id of the by-id
            // operations.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // false is a value and is sent.
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            if (sequenceOfCourse != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // Header parameter; duplicates with DefaultHeader throw before the request.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status read once the awaited response has completed.
            int statusCode = (int) response.StatusCode;

            // With no factory, every status reaches the return statement.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous read.
                Exception exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // Body deserialized as a list of RalvoBexSection and cast.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexSection>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexSection>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexSection>)));
        }

        /// <summary>
        /// GetSectionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexSection GetSectionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized section; an ETag or other header in the response is
             // lost, so use GetSectionsByIdWithHttpInfo when headers are needed.
             ApiResponse<RalvoBexSection> localVarResponse = GetSectionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSectionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            // {id} is a placeholder; the value is carried in pathParams_ below.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied so the conditional and snapshot headers stay local to this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi though the GET has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always added here, because a null id was rejected at the top.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. The code below does not branch on status, so
            // any status the factory accepts is handed to Deserialize.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add; each throws if DefaultHeader already holds the same
            // key.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the single-section read, e.g. 200 for OK.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error reply is still deserialized as a RalvoBexSection.
            if (ExceptionFactory != null)
            {
                // Operation name shared with the async path.
                Exception exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one RalvoBexSection, and the wrapper keeps the headers
            // beside it.
            return new ApiResponse<RalvoBexSection>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSection) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// GetSectionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexSection> GetSectionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the full call and returns only the section; a null id surfaces as an
             // ApiException from the awaited Task.
             ApiResponse<RalvoBexSection> localVarResponse = await GetSectionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSectionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            // Same template as the synchronous by-id read.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed on though the request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Non-null here because of the check above.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional header sent only when given.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot header sent only when given; a duplicate with DefaultHeader throws.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response has completed.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous path.
                Exception exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single RalvoBexSection.
            return new ApiResponse<RalvoBexSection>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSection) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// KeyChangesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list of key changes; status and headers are dropped.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> localVarResponse = KeyChangesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Key-change feed at a fixed path with no required argument.
            var path_ = "/ralvobex/sections/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Defaults are copied so per-call headers do not leak.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Used by CallApi though the GET sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging and change-version filters are sent only when non-null; for example offset 0
            // and limit 100 add two pairs, offset first.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent; only null is skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header parameter; Add throws on a duplicate key.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the feed read.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error replies reach Deserialize.
            if (ExceptionFactory != null)
            {
                // Same name as the async twin.
                Exception exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // Cast to a list of TrackedChangesRalvoBexSectionKeyChange; a null result stays null.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// KeyChangesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits and returns only Data.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> localVarResponse = await KeyChangesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSections 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same fixed path as the synchronous feed.
            var path_ = "/ralvobex/sections/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed on though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Only non-null filters are added, in this order.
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
            // Header, not query; a duplicate key throws.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // With no factory every status passes through.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous path.
                Exception exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast as in the synchronous version.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// PostSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSection (RalvoBexSection section)
        {
             // Discards the ApiResponse; failure is visible only as an exception.
             PostSectionWithHttpInfo(section);
        }

        /// <summary>
        /// PostSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostSectionWithHttpInfo (RalvoBexSection section)
        {
            // verify the required parameter 'section' is set
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PostSection");

            // Create posts to the collection path, with no id in it.
            var path_ = "/ralvobex/sections";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied so this request's headers stay local.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type matters here, since this request carries a JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // section was rejected above when null, and a RalvoBexSection is never a byte[], so
            // ApiClient.Serialize always produces the body here.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody_ = section; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the create.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a refused create returns normally, and only statusCode shows it.
            if (ExceptionFactory != null)
            {
                // Operation name shared with the async path.
                Exception exception = ExceptionFactory("PostSection", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostSectionAsync (RalvoBexSection section)
        {
             // Awaiting rethrows any failure, including the ApiException for a null section, which
             // the async method stores in its Task.
             await PostSectionAsyncWithHttpInfo(section);
        }

        /// <summary>
        /// PostSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSectionAsyncWithHttpInfo (RalvoBexSection section)
        {
            // verify the required parameter 'section' is set
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PostSection");

            // Same collection path as the synchronous create.
            var path_ = "/ralvobex/sections";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The JSON Content-Type describes the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always the serialize branch, since section is a non-null RalvoBexSection.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody_ = section; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response completes.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous create.
                Exception exception = ExceptionFactory("PostSection", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutSection (string id, RalvoBexSection section, string ifMatch = null)
        {
             // Discards the ApiResponse; a failed replace shows only as an exception.
             PutSectionWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// PutSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutSectionWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->PutSection");

            // verify the required parameter 'section' is set
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PutSection");

            // {id} names the section being replaced; the body is the full model.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied so If-Match and other additions stay local.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Describes the JSON body produced below.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is non-null here because of the first check.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialized by ApiClient.Serialize because section is a non-null RalvoBexSection; the
            // body and the path id are sent separately.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody_ = section; // byte array
            // If-Match makes the replace conditional on an entity tag; it is added last and only
            // when given, and a duplicate with DefaultHeader throws.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the replace.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a refused replace still returns normally.
            if (ExceptionFactory != null)
            {
                // Operation name shared with the async path.
                Exception exception = ExceptionFactory("PutSection", response);
                if (exception != null) throw exception;
            }

            // No data is read back; only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutSectionAsync (string id, RalvoBexSection section, string ifMatch = null)
        {
             // Awaiting rethrows the ApiException for a null id or section from the stored Task.
             await PutSectionAsyncWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// PutSection 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSectionAsyncWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionsApi->PutSection");

            // verify the required parameter 'section' is set
            if (section == null)
                throw new ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PutSection");

            // Same template as the synchronous replace.
            var path_ = "/ralvobex/sections/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Describes the serialized JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Non-null because of the first check.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Always serialized, since section is a non-null RalvoBexSection.
            if (section != null && section.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            else
                postBody_ = section; // byte array
            // Conditional header added only when given.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // With no factory, every status passes through.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous replace.
                Exception exception = ExceptionFactory("PutSection", response);
                if (exception != null) throw exception;
            }

            // Data is null; status and headers are the whole result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
