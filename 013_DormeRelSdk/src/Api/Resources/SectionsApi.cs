/*
 * Covers create, read, replace and delete of RalvoBexSection records under /ralvobex/sections,
 * plus the deletes, keyChanges and partitions listings, each in a synchronous and an async form.
 * Every operation is a pair: a thin method returning only the payload (or nothing) calls a
 * WithHttpInfo method. That method builds the path, query, header and body parts, sends them
 * through Configuration.ApiClient, passes the response to the ExceptionFactory hook, and only then
 * deserializes. All request state is local to each call. The shared pieces, Configuration and the
 * hook, are read fresh on every request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Configuration and ExceptionFactory are the only state kept between calls. Both are public
    /// and settable, so a change made after construction applies to the next request any method
    /// makes, sync or async.
    /// </summary>
    public class SectionsApi : ISectionsApi, IApiAccessor
    {
        /// <summary>
        /// Null-returning placeholder, replaced in both constructors. If a caller later sets the
        /// property to null, every operation skips its error check and always returns an
        /// ApiResponse.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates its own Configuration from the base path instead of using Configuration.Default.
        /// </summary>
        public SectionsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing nothing or null selects Configuration.Default. Passing a configuration makes
        /// this client hold that same object, so later changes to it, such as a new AccessToken,
        /// show up in the next request without rebuilding the client.
        /// </summary>
        public SectionsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL back from the RestClient inside Configuration.ApiClient and returns
        /// its string form.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only single-target delegates pass: GetInvocationList on a delegate combined from
                // two factories returns two entries, and the read throws
                // InvalidOperationException. Every operation reads this after CallApi returns, so
                // that failure surfaces only once a request has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Discards the ApiResponse, so success is signalled only by returning normally. A failure
        /// arrives either as the ApiException for a null id or as whatever exception the hook
        /// produces.
        /// </summary>
        public void DeleteSectionById (string id, string ifMatch = null)
        {
             // The result is dropped on purpose; callers who need the status code or headers of
             // the delete call DeleteSectionByIdWithHttpInfo directly.
             DeleteSectionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/sections/{id}. A null id throws ApiException with code 400
        /// before anything is built or sent, so no request leaves the client. An empty string
        /// passes this check.
        /// </summary>
        public ApiResponse<Object> DeleteSectionByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeleteSectionById");

            // Past the check above, id is never null, so the path parameter added below is always
            // present and the {id} placeholder in this template always has a value.
            var path = "/ralvobex/sections/{id}";
            var pathParams = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so one name can appear more than once if
            // ParameterToKeyValuePairs returns several pairs, and insertion order is kept. The
            // delete adds nothing to it.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader for each call, so the Accept, If-Match and
            // Authorization entries added later never leak into Configuration or into another
            // request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE carries no body, so postBody stays null and formParams and fileParams stay
            // empty. CallApi takes every collection on each call, so they are passed anyway.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // ApiClient chooses the content type from the single offered value, application/json.
            // It goes to CallApi even though this request has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // When the selection yields null, no Accept header is added. Otherwise Add is used, so
            // an "Accept" key already copied from DefaultHeader with the same spelling would throw
            // ArgumentException here.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString gives the text placed in the path. For id "a1", pathParams holds
            // the single entry id → "a1", which CallApi receives alongside the {id} template.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match goes in only when supplied. Under standard HTTP conditional requests, an
            // ETag here lets the server refuse the delete if the stored record no longer matches;
            // null sends an unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read from Configuration.AccessToken on this very call, so a token
                // refreshed on the shared configuration is picked up immediately. The indexer
                // replaces any Authorization header copied from DefaultHeader instead of throwing
                // on a duplicate.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Taken before the hook runs, so the status is in hand for the return. HttpStatusCode
            // values cast straight to their numbers; NoContent becomes 204.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The same name, "DeleteSectionById", is used here and in the async variant, so a
                // hook cannot tell the two apart by name alone.
                var exception = ExceptionFactory("DeleteSectionById", response);
                if (exception != null) throw exception;
            }

            // No body is read back: Data is always null, and only the status code and the
            // flattened headers carry information for the caller.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the Data of the full response, dropping the status code and headers;
        /// arguments are forwarded in declaration order.
        /// </summary>
        public List<TrackedChangesRalvoBexSectionDelete> DeletesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> localVarResponse = DeletesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET on /ralvobex/sections/deletes with paging (offset, limit), a change-version window
        /// (minChangeVersion, maxChangeVersion) and a totalCount flag. useSnapshot is sent as a
        /// header rather than in the query.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path with no {id} placeholder, so pathParams stays empty for this listing.
            var path = "/ralvobex/sections/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call like every other header set here, so adding Use-Snapshot below
            // affects only this request.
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

            // Query pairs are appended in this fixed order for whichever arguments are non-null.
            // Offset 0 is still sent, because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Each bound is sent on its own. With only minChangeVersion 100, the query carries
            // that one bound and no upper one, leaving the range to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as the Use-Snapshot header, with its text produced by
            // ParameterToString. False is sent too, since only null is skipped.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // With an empty AccessToken, this listing is sent with whatever authorization
                // DefaultHeader carried, or none.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "DeletesSections". A non-null result is thrown, and the list below
                // is never built.
                var exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as List<TrackedChangesRalvoBexSectionDelete>. A result of
            // another type makes the cast throw InvalidCastException, while a null result passes
            // through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSectionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// Convenience form with the same 27 optional arguments in the same order, forwarded by
        /// position. A new filter must go in at the same position in both signatures, or values of
        /// matching types shift silently to the wrong names.
        /// </summary>
        public List<RalvoBexSection> GetSections (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexSection>> localVarResponse = GetSectionsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, sectionTypeDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, useSnapshot);
             // Only the deserialized list leaves this method; the status code and response headers
             // are discarded.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET on /ralvobex/sections. Twenty-six arguments become query pairs and useSnapshot
        /// becomes a header. Both offset/limit and pageToken/pageSize are accepted and sent if set;
        /// this method does not decide how they combine.
        /// </summary>
        public ApiResponse<List<RalvoBexSection>> GetSectionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied from DefaultHeader so the per-request Accept, Use-Snapshot and Authorization
            // entries stay local to this call.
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

            // Every filter follows one rule: null means absent, and any other value adds its pairs
            // in the listed order. For offset 0, limit 25 and schoolId 7, the query carries
            // offset, limit and schoolId in that order and nothing else.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, and an empty string is not null, so it is still sent as a
            // pair.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            if (availableCreditTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            if (sectionTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionTypeDescriptor", sectionTypeDescriptor)); // query parameter
            // The two double filters go through ApiClient like the rest; how a value such as 1.5
            // is written into the query is decided there.
            if (availableCreditConversion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            // Here id is just another optional query filter, unlike GetSectionsById, where it
            // fills the path and is required.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // Use-Snapshot is added with Add, so a DefaultHeader that already holds that exact key
            // makes this throw ArgumentException before the request is sent.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added last among the headers. Because the indexer is used, the token wins over
                // any Authorization value from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read from the same response that the hook and the deserializer use next, so all
            // three see one reply.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "GetSections" and decides from the response alone whether to
                // throw. This method has no status check of its own.
                var exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened with ToDictionary, which throws ArgumentException if two
            // headers share a name. The body becomes List<RalvoBexSection>.
            return new ApiResponse<List<RalvoBexSection>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexSection>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSection>)));
        }

        /// <summary>
        /// Returns the single section from GetSectionsByIdWithHttpInfo. A null id fails there with
        /// ApiException 400 before any request is sent.
        /// </summary>
        public RalvoBexSection GetSectionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexSection> localVarResponse = GetSectionsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET on /ralvobex/sections/{id}. id is required and checked for null first, while
        /// ifNoneMatch and useSnapshot are optional headers.
        /// </summary>
        public ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            // The id check above ran before this template was chosen, so the {id} placeholder
            // always gets a value below.
            var path = "/ralvobex/sections/{id}";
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

            // The path parameter comes from the required id; because the null check already ran,
            // this always adds exactly one entry.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an ETag from an earlier read. Under standard HTTP a server may
            // answer 304 Not Modified when it still matches, and how such a reply is handled is
            // then up to the hook and the deserializer.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so each one's key must not already come from
            // DefaultHeader.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is joined after "Bearer " as given, with no trimming, so "xyz" becomes
                // "Bearer xyz".
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "GetSectionsById". If it does not throw, the body is deserialized
                // below whatever the status code was.
                var exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single RalvoBexSection rather than a list, then cast. The cast
            // throws InvalidCastException if ApiClient hands back another type.
            return new ApiResponse<RalvoBexSection>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexSection) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// Returns only the InlineResponse200 payload of the partitions call; its 23 arguments are
        /// forwarded by position to GetSectionsPartitionsWithHttpInfo.
        /// </summary>
        public InlineResponse200 GetSectionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetSectionsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, sectionTypeDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET on /ralvobex/sections/partitions. It takes the same filter set as GetSections minus
        /// offset, limit, pageToken, pageSize and totalCount, plus a leading number argument.
        /// </summary>
        public ApiResponse<InlineResponse200> GetSectionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {

            // Fixed path with no placeholder, so pathParams stays empty and every filter goes into
            // the query.
            var path = "/ralvobex/sections/partitions";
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

            // number is the only argument not shared with GetSections; like the others, it is left
            // out when null.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            if (availableCreditTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            if (sectionTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionTypeDescriptor", sectionTypeDescriptor)); // query parameter
            if (availableCreditConversion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // useSnapshot is again a header, not a query pair, so it does not appear among the
            // filters above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The same bearer rule as the other operations: a non-empty token overwrites any
                // copied Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "GetSectionsPartitions" before the payload is read.
                var exception = ExceptionFactory("GetSectionsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as InlineResponse200 and cast. The status code and flattened headers
            // travel with it in the ApiResponse.
            return new ApiResponse<InlineResponse200>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Returns only the key-change list from KeyChangesSectionsWithHttpInfo, which takes the
        /// same six arguments as DeletesSections.
        /// </summary>
        public List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> localVarResponse = KeyChangesSectionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Status code and headers are dropped; callers needing them use the WithHttpInfo
             // form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET on /ralvobex/sections/keyChanges. The request is built exactly like
        /// DeletesSectionsWithHttpInfo and differs only in path, operation name and result type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections/keyChanges";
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?; false is still sent, so only null leaves the flag out of the
            // query.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Captured before the hook runs so the return can report it.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "KeyChangesSections"; a returned exception is thrown and nothing
                // is deserialized.
                var exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // The body becomes List<TrackedChangesRalvoBexSectionKeyChange>. An unexpected type
            // fails at the cast with InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSectionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// Creates a section and returns nothing. The caller learns of a failure only through a
        /// thrown exception: the ApiException for a null section, or one produced by the hook.
        /// </summary>
        public void PostSection (RalvoBexSection section)
        {
             PostSectionWithHttpInfo(section);
        }

        /// <summary>
        /// POST to /ralvobex/sections with the serialized section as the body. A null section
        /// throws ApiException 400 before the request is assembled.
        /// </summary>
        public ApiResponse<Object> PostSectionWithHttpInfo (RalvoBexSection section)
        {
            // verify the required parameter 'section' is set
            if (section == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PostSection");

            var path = "/ralvobex/sections";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below by the serialized section.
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

            // After the null check above, section is a RalvoBexSection, so this branch runs and
            // the body is whatever ApiClient.Serialize returns for it.
            if (section != null && section.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            }
            else
            {
                postBody = section; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set after the body, but the two write to different places,
                // so their order does not matter.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "PostSection". No body is deserialized afterwards, so the hook is
                // the only place where a failing status becomes an exception.
                var exception = ExceptionFactory("PostSection", response);
                if (exception != null) throw exception;
            }

            // Data is always null; only the status code and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the section stored under id. When ifMatch is given, the replacement is made
        /// conditional through the If-Match header.
        /// </summary>
        public void PutSection (string id, RalvoBexSection section, string ifMatch = null)
        {
             PutSectionWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// PUT to /ralvobex/sections/{id}. id is checked before section, so when both are null the
        /// exception names 'id'. Either null stops the call with ApiException 400 before any
        /// request is built.
        /// </summary>
        public ApiResponse<Object> PutSectionWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->PutSection");
            // verify the required parameter 'section' is set
            if (section == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PutSection");

            // The same templated path as the delete and the single read, filled from id below.
            var path = "/ralvobex/sections/{id}";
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

            // The id fills the {id} placeholder and the section goes in the body. Both are sent as
            // given, without being compared with each other.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (section != null && section.GetType() != typeof(byte[]))
            {
                // section is non-null past the checks above, so it is always serialized here.
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            }
            else
            {
                postBody = section; // byte array
            }
            // Added after the body is set. Each of these steps writes a different collection, so
            // their order is free.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token handling is the same as in every other operation; an empty token sends no
                // added Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Kept for the return value, since no body is read.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "PutSection". If it returns null, a failure status still reaches
                // the caller, but only as StatusCode in the returned ApiResponse.
                var exception = ExceptionFactory("PutSection", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async delete and discards its ApiResponse. Exceptions, including the 400 for
        /// a null id, surface when the returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSectionByIdAsync (string id, string ifMatch = null)
        {
             await DeleteSectionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async twin of DeleteSectionByIdWithHttpInfo. Because the method is async, the
        /// ApiException for a null id is stored in the returned Task rather than thrown during the
        /// call, so it appears at the caller's await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSectionByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->DeleteSectionById");

            // Path, headers and parameters are assembled exactly as in the synchronous delete
            // before the request is awaited.
            var path = "/ralvobex/sections/{id}";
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

            // The id is non-null here because of the check above, so the path entry is always
            // added.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // All header work finishes before the await below, so no header changes happen
                // while the request is in flight.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Execution resumes here once CallApiAsync completes. From here on the steps match the
            // synchronous delete, including the "DeleteSectionById" name given to the hook.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteSectionById", response);
                if (exception != null) throw exception;
            }

            // As with the synchronous delete, Data is null and only the status and headers are
            // returned.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits DeletesSectionsAsyncWithHttpInfo and unwraps Data. Arguments are forwarded in the
        /// same order as the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> localVarResponse = await DeletesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Builds the same query and headers as DeletesSectionsWithHttpInfo, then awaits
        /// CallApiAsync instead of blocking on CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections/deletes";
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

            // The same rule as the synchronous listing applies: a null argument is skipped, and
            // any value, including 0 or false, is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at this point in the async call, before the request is
                // awaited.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read only after the await completes, from the same response object the hook and the
            // deserializer then use.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Shares the "DeletesSections" name with the synchronous form.
                var exception = ExceptionFactory("DeletesSections", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSectionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionDelete>)));
        }

        /// <summary>
        /// Async convenience form. Its 27 arguments are passed by position, so they must stay in
        /// the same order as GetSectionsAsyncWithHttpInfo's parameters.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSection>> GetSectionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexSection>> localVarResponse = await GetSectionsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, sectionTypeDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async form of GetSectionsWithHttpInfo. The query list and headers are built identically
        /// before CallApiAsync is awaited, so a filter added or changed in one version needs the
        /// same change in the other to keep them equal.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections";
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

            // Query pairs are appended in the same order as the synchronous listing. With
            // pageToken "p2" and pageSize 50 set and everything else null, the query holds just
            // those two pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            if (availableCreditTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            if (sectionTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionTypeDescriptor", sectionTypeDescriptor)); // query parameter
            if (availableCreditConversion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            // useSnapshot true adds a Use-Snapshot header, not a query pair; its text comes from
            // ParameterToString.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer header from the current AccessToken, overwriting any copied Authorization
                // entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees the same "GetSections" name as in the synchronous call.
                var exception = ExceptionFactory("GetSections", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs synchronously after the awaited call; only the network exchange
            // is asynchronous.
            return new ApiResponse<List<RalvoBexSection>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexSection>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSection>)));
        }

        /// <summary>
        /// Awaits GetSectionsByIdAsyncWithHttpInfo and returns the section alone.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSection> GetSectionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexSection> localVarResponse = await GetSectionsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// A null id faults the returned Task with ApiException 400 instead of throwing at the
        /// call, so a caller that never awaits the task never sees the error.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->GetSectionsById");

            // Templated path, filled from the id that the check above guarantees is non-null.
            var path = "/ralvobex/sections/{id}";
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

            // The path parameter is always set, since the null check above has passed; the two
            // optional headers follow only when non-null.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match sends the caller's ETag as given, with its text supplied by
            // ParameterToString.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "GetSectionsById"; if it returns null, the body is deserialized
                // regardless of status.
                var exception = ExceptionFactory("GetSectionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one RalvoBexSection and cast, as in the synchronous read.
            return new ApiResponse<RalvoBexSection>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexSection) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSection)));
        }

        /// <summary>
        /// Async convenience form for partitions. It forwards its 23 arguments by position and
        /// returns only the InlineResponse200 payload.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetSectionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetSectionsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, locationClassroomIdentificationCode, locationSchoolId, availableCreditTypeDescriptor, educationalEnvironmentDescriptor, instructionLanguageDescriptor, mediumOfInstructionDescriptor, populationServedDescriptor, sectionTypeDescriptor, availableCreditConversion, availableCredits, id, officialAttendancePeriod, sectionName, sequenceOfCourse, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async form of GetSectionsPartitionsWithHttpInfo, identical up to the awaited
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSectionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections/partitions";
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

            // number leads the query when set. The filters after it match
            // GetSectionsAsyncWithHttpInfo without the paging and totalCount arguments.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (locationClassroomIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationClassroomIdentificationCode", locationClassroomIdentificationCode)); // query parameter
            if (locationSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "locationSchoolId", locationSchoolId)); // query parameter
            if (availableCreditTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditTypeDescriptor", availableCreditTypeDescriptor)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (instructionLanguageDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "instructionLanguageDescriptor", instructionLanguageDescriptor)); // query parameter
            if (mediumOfInstructionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptor", mediumOfInstructionDescriptor)); // query parameter
            if (populationServedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "populationServedDescriptor", populationServedDescriptor)); // query parameter
            if (sectionTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionTypeDescriptor", sectionTypeDescriptor)); // query parameter
            if (availableCreditConversion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCreditConversion", availableCreditConversion)); // query parameter
            if (availableCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "availableCredits", availableCredits)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            if (sectionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionName", sectionName)); // query parameter
            if (sequenceOfCourse != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sequenceOfCourse", sequenceOfCourse)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "GetSectionsPartitions" for both forms of the call.
                var exception = ExceptionFactory("GetSectionsPartitions", response);
                if (exception != null) throw exception;
            }

            // The status code, flattened headers and the cast InlineResponse200 make up the
            // returned ApiResponse.
            return new ApiResponse<InlineResponse200>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Async convenience form for key changes; it unwraps Data from the awaited response.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> localVarResponse = await KeyChangesSectionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async form of KeyChangesSectionsWithHttpInfo: six optional arguments, five in the query
        /// and useSnapshot as a header.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sections/keyChanges";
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

            // Same order and the same null-skipping rule as the synchronous key-change listing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The operation name "KeyChangesSections" is shared with the synchronous form.
                var exception = ExceptionFactory("KeyChangesSections", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized as List<TrackedChangesRalvoBexSectionKeyChange>, together
            // with the status code and flattened headers.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSectionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionKeyChange>)));
        }

        /// <summary>
        /// Awaits the async create and discards its ApiResponse; success is a task that completes
        /// without an exception.
        /// </summary>
        public async System.Threading.Tasks.Task PostSectionAsync (RalvoBexSection section)
        {
             await PostSectionAsyncWithHttpInfo(section);
        }

        /// <summary>
        /// Async POST to /ralvobex/sections. A null section faults the returned Task with
        /// ApiException 400, and no request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSectionAsyncWithHttpInfo (RalvoBexSection section)
        {
            // verify the required parameter 'section' is set
            if (section == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PostSection");

            var path = "/ralvobex/sections";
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

            if (section != null && section.GetType() != typeof(byte[]))
            {
                // Same body handling as PostSectionWithHttpInfo: the non-null model goes through
                // ApiClient.Serialize before the request is awaited.
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            }
            else
            {
                postBody = section; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "PostSection". As in the synchronous create, it is the only place
                // a failing status turns into an exception.
                var exception = ExceptionFactory("PostSection", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous create, Data is null and the caller gets only the status code
            // and headers.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async replace and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutSectionAsync (string id, RalvoBexSection section, string ifMatch = null)
        {
             await PutSectionAsyncWithHttpInfo(id, section, ifMatch);
        }

        /// <summary>
        /// Async PUT to /ralvobex/sections/{id}. id is validated before section, and either being
        /// null faults the returned Task with ApiException 400 naming that parameter.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSectionAsyncWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SectionsApi->PutSection");
            // verify the required parameter 'section' is set
            if (section == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'section' when calling SectionsApi->PutSection");

            var path = "/ralvobex/sections/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (section != null && section.GetType() != typeof(byte[]))
            {
                // section is non-null past the checks above, so it is always serialized.
                postBody = this.Configuration.ApiClient.Serialize(section); // http body (model) parameter
            }
            else
            {
                postBody = section; // byte array
            }
            // If-Match is added only when supplied; without it the replace is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook sees "PutSection" for both the sync and async replace.
                var exception = ExceptionFactory("PutSection", response);
                if (exception != null) throw exception;
            }

            // Data is always null for the replace; the status code is the caller's signal of the
            // outcome when the hook does not throw.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
