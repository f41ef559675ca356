/*
 * Wraps every operation of the studentDisciplineIncidentAssociations resource in the same request
 * pipeline: delete by id, list, get by id, create, replace, and the /deletes and /keyChanges
 * feeds. Each operation has four entry points. A synchronous WithHttpInfo method builds and sends
 * the request, and an async WithHttpInfo twin does the same but awaits CallApiAsync. Two thin
 * wrappers on top return only Data, or nothing for delete, post and put. Required arguments are
 * checked before any request is built, optional ones are sent only when not null, and every
 * response passes through the ExceptionFactory hook before a result is returned.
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
    public partial class StudentDisciplineIncidentAssociationsApi : IStudentDisciplineIncidentAssociationsApi
    {
        /// <summary>
        /// Holds the hook that decides whether a response becomes an exception. The initial
        /// null-returning lambda is always replaced by a constructor, and later assignments may
        /// replace it again.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentDisciplineIncidentAssociationsApi(String basePath)
        {
            // Creates a private Configuration for this instance, so changing its headers or token
            // here never touches Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // The hook is taken once, at construction, as a delegate reference. Later changes to
            // DefaultExceptionFactory do not reach this instance unless the property is set again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentDisciplineIncidentAssociationsApi(Configuration configuration = null)
        {
            // With no argument or null, this instance reads all settings from whatever
            // Configuration.Default returns, so other instances built the same way see the same
            // headers and token through it.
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
            // The URL comes from the RestClient inside Configuration.ApiClient, not from the
            // BasePath given to the constructor.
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
                // The check runs on every read, and each request method reads the property twice.
                // A multicast hook is therefore rejected with InvalidOperationException at the
                // first request, since only one handler's return value could be kept.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assignment is unchecked: null disables the post-response check in every method
            // below, and a multicast delegate is stored but refused on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentDisciplineIncidentAssociationById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so status code and headers are lost. Failures still
             // surface, because missing-id checks and ExceptionFactory results are thrown from the
             // WithHttpInfo method.
             DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            // The id check above rejects only null, before any collection is built. An empty id
            // passes and is placed into the {id} slot as it is.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader, so the If-Match, Accept and Authorization entries
            // added below stay local to this request.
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
            // Add throws ArgumentException if DefaultHeader already holds an exact "Accept" key.
            // Authorization, set later with the indexer, instead overwrites any default value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The value is stored under the same key as the {id} placeholder in path_, and
            // ParameterToString produces the text used there.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the DELETE conditional under HTTP rules: the server should act only
            // if the record's current entity tag matches. Leaving it null sends an unconditional
            // delete.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the result. A non-success status only throws if the
            // hook returns an exception.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The hook sees the operation name and the raw response. If it returns null, the
                // method goes on and reports success.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            // DELETE responses are never deserialized, so Data is always null and only the status
            // code and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The missing-id ApiException and any hook exception are raised inside the async
             // method, so they reach the caller when the returned Task is awaited, not at the call
             // itself.
             await DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            // Same request as the synchronous delete. The only difference is the awaited
            // CallApiAsync, so edits to headers or parameters must be made in both methods to keep
            // them alike.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The id goes into pathParams_ here too. The earlier null check makes the guard always
            // true at this point.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Execution resumes here after the awaited call. Everything after it matches the
            // synchronous path, including the hook check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete> DeletesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data, the list deserialized from the /deletes feed. Status and headers
             // are dropped; use the WithHttpInfo method to read them.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> localVarResponse = DeletesStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Reads the /deletes feed with the same paging and change-version parameters as the
            // list call, but no key filters and no id. Every argument is optional, so a call with
            // none sends no query string at all.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            // offset and limit are passed through unchecked. For example, offset=-1 or limit=0
            // would be sent as written, and any limit the server enforces is outside this code.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are added independently, and their order is
            // not checked. min=200 with max=100 goes out unchanged, and giving only min sends only
            // min.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is a header, so it is placed in headerParams_ instead of the
            // query list. It is added with Add and collides with an identically named default
            // header.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is read before the hook runs. It only fills the result and does not
            // decide success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The hook name matches the operation, so a custom ExceptionFactory can treat feed
                // calls differently from the others.
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of TrackedChanges delete entries. The cast
            // throws InvalidCastException if Deserialize returns another type, and ToDictionary
            // throws if a header name repeats.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async WithHttpInfo variant and unwraps Data. A thrown ApiException or
             // hook exception propagates through the await.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> localVarResponse = await DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Async twin of the /deletes read, with the same parameters and headers. Only the
            // awaited CallApiAsync differs.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            // Same rule as the synchronous version: null means "omit", so offset=0 still produces
            // an offset=0 pair.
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
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // From here on the async method mirrors the synchronous one exactly, so the response
            // check and result building must stay in step between them.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes into the same list type as the synchronous version. A null Deserialize
            // result becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
             // Passes all eleven filters through in order and returns only Data. Callers that need
             // the status code or a totalCount header must call the WithHttpInfo method.
             ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> localVarResponse = GetStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, studentParticipationCodeDescriptor, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            // Lists records at the base path. Here id is an optional query filter, not a path
            // segment as in the by-id methods, so no required-argument check runs and the whole
            // call may be sent with no filters.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations";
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
            // Each key filter, incidentIdentifier, schoolId, studentUniqueId and
            // studentParticipationCodeDescriptor, is optional and sent only when set. Setting
            // several sends all of them, and how they combine is up to the server.
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is an int?, so 0 counts as set and is sent. Only null skips it.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (studentParticipationCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentParticipationCodeDescriptor", studentParticipationCodeDescriptor)); // query parameter
            // The id filter becomes a query pair named "id", and pathParams_ stays empty because
            // path_ has no placeholder.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot header is added last, after all query pairs. It is independent of them
            // and is sent whenever a snapshotIdentifier is given.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The response is complete at this point, and nothing has been deserialized yet.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of RalvoBexStudentDisciplineIncidentAssociation. An empty
            // JSON array would give an empty list, provided Deserialize maps it that way.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
             // Awaits the async list call with the same eleven arguments in the same order.
             // Swapping two same-typed strings here would silently send the wrong filter.
             ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> localVarResponse = await GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, studentParticipationCodeDescriptor, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            // Async twin of the list call. The query-building order and header handling match the
            // synchronous method line for line.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations";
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
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (studentParticipationCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentParticipationCodeDescriptor", studentParticipationCodeDescriptor)); // query parameter
            // In the async list as well, id is only a query filter and no argument is required.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Builds the same ApiResponse as the synchronous list. Only the way the response was
            // obtained differs.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns the single deserialized record. With If-None-Match supplied, what Data
             // holds for a not-modified reply depends on Deserialize.
             ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> localVarResponse = GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            // The id check before this line raises ApiException 400 for null. The id then fills
            // the {id} slot, while ifNoneMatch and snapshotIdentifier become headers.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The value is placed under the "id" key that matches the {id} placeholder in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP rules, If-None-Match with an entity tag lets the server answer 304
            // instead of resending an unchanged record. Whether that status throws depends on the
            // hook.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Each of the three headers, If-None-Match, Snapshot-Identifier and later
            // Authorization, is independent. Any mix of the optional ones may be sent.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The hook receives "GetStudentDisciplineIncidentAssociationsById". A 304 or 404
                // reply is judged here, not by the status code variable.
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // This call deserializes a single object rather than a list. The cast fails with
            // InvalidCastException if Deserialize returns another type.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async by-id call and returns only the record. Exceptions from the id
             // check or the hook come out of the await.
             ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> localVarResponse = await GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            // Async twin of the by-id read. The null-id ApiException appears only when the
            // returned Task is awaited.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // As in the synchronous method, the id is converted with ParameterToString before it
            // goes into pathParams_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Returns the single record together with the status code and headers, exactly as the
            // synchronous version builds it.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange> KeyChangesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data from the /keyChanges feed. The list element type differs from the
             // /deletes feed even though the parameters are identical.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> localVarResponse = KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Reads the /keyChanges feed. It takes the same six optional arguments as /deletes,
            // and null values are simply omitted.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/keyChanges";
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

            // Same query rules as every feed: for example, limit=50 with minChangeVersion=10 sends
            // two pairs in that order, and the other arguments are skipped while null.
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
            // The snapshot identifier is a header for the feeds too, never a query parameter.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of TrackedChanges key-change entries. The cast requires
            // Deserialize to return exactly that list type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async unwrap of the key-change feed. Status and headers are discarded just as in
             // the synchronous wrapper.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> localVarResponse = await KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Async twin of the /keyChanges read. Parameters, headers and the hook name are
            // identical to the synchronous version.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/keyChanges";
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
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Builds the same typed result as the synchronous key-change call.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentDisciplineIncidentAssociation (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
             // Fire-and-check wrapper: the result is dropped, so success means only that no
             // exception was thrown.
             PostStudentDisciplineIncidentAssociationWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentDisciplineIncidentAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            // Creates a record at the base path. The required-model check above throws
            // ApiException 400 before anything is built, so nothing is sent for a null model.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // A model that passed the null check goes through ApiClient.Serialize. The serialized
            // form is the body handed to CallApi, with Content-Type taken from contentType_.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // The POST response body is ignored: Data is always null, and the status code and
            // headers are all the caller receives.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
             // Awaits the async create. A null model surfaces as ApiException when the Task is
             // awaited.
             await PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            // Async twin of create, with the same model check, serialization and headers. Only the
            // awaited CallApiAsync differs.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // The same serialization step as the synchronous create, so both variants send
            // identical bodies for the same model.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentAssociation; // byte array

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
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // As with the synchronous create, no body is deserialized and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentDisciplineIncidentAssociation (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
             // Passes id, model and the optional If-Match through and discards the result.
             // Failures come only from exceptions thrown below.
             PutStudentDisciplineIncidentAssociationWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            // Replaces the record at {id} with the serialized model. id is checked first, then the
            // model, so a call with both null reports the missing id.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The id fills the path slot before the body is built. The order of these steps does
            // not change the request.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The serialized model becomes the PUT body. The id in the path and any id inside the
            // model are not compared by this code.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentAssociation; // byte array
            // If-Match makes the PUT conditional: under HTTP rules the server should apply it only
            // while the record's entity tag still matches. Null sends an unconditional replace.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // PUT returns no deserialized data, only the status code and headers for the caller to
            // inspect.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
             // Awaits the async replace. Exceptions from the two required-argument checks are
             // raised through the awaited Task.
             await PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            // Async twin of replace, with the same id-then-model check order and the same path,
            // body and headers.
            var path_ = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The id goes into pathParams_ exactly as in the synchronous replace.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentAssociation; // byte array
            // The optional If-Match header is added after the body is set, mirroring the
            // synchronous method.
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
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // Same result as the synchronous replace: null Data with the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
