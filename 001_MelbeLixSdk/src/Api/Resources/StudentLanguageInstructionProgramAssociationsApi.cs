/*
 * Wraps the REST endpoints under /ralvobex/studentLanguageInstructionProgramAssociations: delete
 * by id, reads of deletes and key changes, filtered and by-id reads, partition lookup, create and
 * replace. Each operation comes in four forms. The plain and Async forms return only the body and
 * delegate to a WithHttpInfo form, which builds the request. That form fills the path, query and
 * header collections, adds a bearer token from Configuration and sends through
 * Configuration.ApiClient. It then lets ExceptionFactory turn the response into an exception, or
 * else wraps the status, headers and deserialized body in an ApiResponse. Configuration and the
 * exception factory are the only state the calls share.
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
    public partial class StudentLanguageInstructionProgramAssociationsApi : IStudentLanguageInstructionProgramAssociationsApi
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its initializer is a factory that returns null for
        /// every response, which means no exception is raised. Both constructors shown overwrite
        /// it, so an instance starts with Configuration.DefaultExceptionFactory instead. If this
        /// field is null, every call skips the exception step and returns whatever status arrived.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentLanguageInstructionProgramAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentLanguageInstructionProgramAssociationsApi(String basePath)
        {
            // A new Configuration object is created for this instance instead of using
            // Configuration.Default. This client's AccessToken and DefaultHeader therefore start
            // as a fresh Configuration holds them and must be set on this.Configuration before any
            // call that needs them.
            this.Configuration = new Configuration { BasePath = basePath };

            // Installed after Configuration so that the instance has a factory from the start.
            // Assigning the ExceptionFactory property later changes it for this instance only,
            // because the setter writes the instance field.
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
            // A null argument, which is also what the parameterless form passes, selects
            // Configuration.Default. Every method reads this.Configuration on each call, so later
            // changes to the chosen object's token or default headers affect the next request, not
            // only this constructor.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // As in the base-path constructor, the exception hook is set last, after
            // this.Configuration is assigned. To change how responses become exceptions for this
            // instance, replace it through the ExceptionFactory property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reports the address held by the RestSharp client inside ApiClient rather than the
            // string given to a constructor, so it reflects any later change to that client. If
            // ApiClient, RestClient or BaseUrl is null, this throws NullReferenceException.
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
                // Checked on every read. A delegate combined from several factories, for example
                // with +=, has an invocation list longer than one, and reading it throws
                // InvalidOperationException. Each operation reads this property only after its
                // HTTP request has returned. With a multicast factory, a delete, post or put
                // therefore still reaches the server, and the caller then gets this exception
                // instead of the result.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null or a single-target delegate is returned as stored. Callers test for null
                // before invoking, so null means the exception step is skipped entirely.
                return _exceptionFactory;
            }
            // Accepts any value, including null or a multicast delegate; nothing is checked until
            // the next read. With null, every response, including error statuses, comes back
            // inside ApiResponse or as plain Data.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentLanguageInstructionProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentLanguageInstructionProgramAssociationById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so the caller sees only normal completion or an
             // exception. That exception is the ApiException for a null id, whatever the send
             // itself raises, or what ExceptionFactory builds. Status code and headers are
             // available only through the WithHttpInfo form.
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

            // The {id} placeholder is filled from the pathParams_ entry stored under the same name
            // 'id' further down, so both sides must use the same name. The by-id get, the put and
            // both delete variants use this same template.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader, so headers added for this call never leak into
            // the shared defaults. Accept and If-Match are added to this copy with Dictionary.Add,
            // which uses case-sensitive keys. A default entry with exactly the same name therefore
            // makes Add throw ArgumentException. Authorization is set through the indexer and
            // simply overwrites.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty in every operation in this class. They are
            // passed only because CallApi takes them by position.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, so this stays null when it is handed to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A content type is still chosen for this request without a body.
            // SelectHeaderContentType picks from the one-entry list, and the result goes to
            // CallApi as an argument, not into headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Only a non-null choice becomes an Accept header. When the selection yields null, any
            // Accept copied from DefaultHeader is what gets sent. A delete ignores the response
            // body in any case.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id passed the null check above, so on every call that gets this far the path segment
            // is filled. ParameterToString produces the text placed in the URL.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given. Per HTTP it holds an entity tag, which
            // makes the delete conditional on the stored version; without it the request carries
            // no such condition. After this line only Authorization remains, and it is set only
            // from a non-empty AccessToken.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // CallApi returns object, which is cast to RestSharp's IRestResponse. The
            // HttpStatusCode enum becomes its number, for example 204 or 412. Nothing here
            // inspects that number; only ExceptionFactory can turn it into a failure.
            int statusCode = (int) response.StatusCode;

            // Reading the property here runs the multicast check, after the request has already
            // gone out. A single factory receives the operation name and the raw response. A
            // factory could, for example, map every status of 400 or more to an exception. A null
            // return lets the method go on to build the result.
            if (ExceptionFactory != null)
            {
                // The operation name is the same string in the sync and async delete, so a factory
                // that switches on names treats both the same way.
                Exception exception = ExceptionFactory("DeleteStudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for delete, whatever body arrives. Headers are flattened to
            // pairs of name and string value through Value.ToString().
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
             // This method and the one it awaits are both async. Even the ApiException for a null
             // id is therefore stored in the returned Task and surfaces only when the caller
             // awaits it, whereas the synchronous form throws at the call.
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

            // Builds the same request as the synchronous delete, step for step; only the send is
            // awaited, through CallApiAsync. Any change to the path, headers or checks must be
            // made in both copies to keep them equal.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call builds its own copy of the headers, so two pending calls on one instance
            // never write into the same dictionary. They still read the same Configuration. A
            // token changed in between is seen by any call that has not yet reached the
            // Authorization step.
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
            // Same Accept selection as the synchronous copy. A null result adds no Accept key
            // here.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Awaiting CallApiAsync yields object, which is cast to IRestResponse as on the sync
            // path. The status number is read before the factory runs, because the returned
            // ApiResponse keeps only status and headers.
            int statusCode = (int) response.StatusCode;

            // An exception built by the factory is thrown inside this async method, so it reaches
            // the caller through the awaited Task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // The result carries status and headers only; Data stays null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list; status and headers are dropped. If the full
             // variant's Data is null, null is returned, not an empty list.
             ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> localVarResponse = DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The /deletes sub-path is a GET that returns
            // TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete records. It
            // has no required argument, so no validation step comes before the request is built.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET sends no body, so postBody_ stays null.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen for symmetry with the other operations; since there is no body, this value
            // only reaches CallApi as an argument.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each of the five query values is added only when non-null, in the order written
            // here. With offset 0, limit 25, minChangeVersion 100 and the rest null, queryParams_
            // gets three pairs in that order. Zero is not null, so offset 0 is still sent. With
            // all five null, the bare path is requested.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // minChangeVersion and maxChangeVersion are forwarded separately, with no check that
            // min is at most max. For example, 500 and 100 are both sent as given.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is sent just as true is; only null leaves it out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes into the headers, not the query. It is added with Dictionary.Add,
            // so a DefaultHeader entry with that exact name makes this line throw
            // ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number is taken from the RestSharp response, for example 200 for a page
            // of results, before the factory sees the response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory for this endpoint. It differs from the
                // names of the list, by-id and key-change reads, so a factory can tell the
                // endpoints apart.
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, which is cast to the list type. A null result gives null
            // Data, while an object of another type makes the cast throw InvalidCastException.
            // Deserialization happens only after the factory has declined to throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full variant and returns its Data. Exceptions from any step reach the
             // caller when this Task is awaited.
             ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> localVarResponse = await DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Asynchronous copy of the deletes query. Request building is the same; only the send
            // is awaited.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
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

            // Same five conditional query values as the synchronous copy, in the same order, so
            // equal arguments give equal URLs in both variants.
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
            // The snapshot flag becomes a header here too, with ParameterToString turning the bool
            // into text.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // After the awaited send, the status is read the same way as on the synchronous path.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous copy, so the factory's decision
                // does not depend on which variant ran.
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same cast rule as the synchronous copy: null passes through as null Data, and an
            // object of another type throws.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Forwards all twenty arguments by position, so their order must match the full
             // variant's signature exactly. Two neighbouring string or long? parameters swapped
             // here would still compile and would send the wrong filters.
             ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> localVarResponse = GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // A GET on the collection path itself. The Post methods below send POST to this same
            // path.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET; every filter travels in the query string instead.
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

            // Nineteen optional filters become query pairs, each only when non-null; the
            // twentieth, useSnapshot, becomes a header. With limit 10, studentUniqueId set and the
            // rest null, the query holds limit and then studentUniqueId, in that order.
            // Offset/limit and pageToken/pageSize are each forwarded when set, and nothing here
            // stops a caller from sending both pairs.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string is not null and is still added.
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
            // beginDate and endDate are DateTime? values. How they are written into the URL is
            // decided by ParameterToKeyValuePairs inside ApiClient, not here.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // educationOrganizationId and programEducationOrganizationId are separate long?
            // filters, and each is sent on its own when set.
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
            // dosage is an int? filter. Zero is a real value and is sent; only null is left out.
            if (dosage != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dosage", dosage)); // query parameter
            if (englishLearnerParticipation != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is a query filter on the collection. In the by-id methods, by contrast, it
            // is a required path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Unlike the nineteen filters above, Use-Snapshot goes into the header dictionary.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number is kept for the ApiResponse; nothing here compares it against a
            // success range.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this name for both list variants, sync and async.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of the model. A null result from Deserialize
            // leaves Data null rather than an empty list.
            return new ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLanguageInstructionProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Same twenty-argument forwarding as the synchronous wrapper, but awaited, so errors
             // surface on await.
             ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Asynchronous copy of the list query, built the same way. A filter added to one copy
            // must also be added to the other and to both wrapper signatures.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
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

            // Same filter sequence as the synchronous list method, so equal arguments give the
            // same query string in both.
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
            // The snapshot flag is a header here as well, added with Add on the per-call copy.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send; this path also has no check of the value itself.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is cast as in the synchronous list call: a null result becomes null Data,
            // and a different type throws.
            return new ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLanguageInstructionProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns the single deserialized record, or null when Deserialize yields null.
             ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> localVarResponse = GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            // Same {id} template as delete and put, sent here as a GET for one record. id is
            // required and was checked just above, with the ApiException naming this operation.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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

            // Three values are set for each call: the required id in the path and two optional
            // headers, which are skipped when null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Per HTTP, If-None-Match asks the server to answer 304 Not Modified when the entity
            // tag still matches. The code treats 304 like any other status: it goes to
            // ExceptionFactory, and if no exception results, whatever Deserialize returns becomes
            // Data.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // When set, Use-Snapshot is added after If-None-Match. Each key is distinct, so the
            // order of insertion does not change the request.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number is read before the factory step, so a 304 or 404 is still visible
            // in the ApiResponse when the factory does not throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The by-id name lets a factory handle a missing single record differently from an
                // empty list.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one model object, not a list, to match the single-item path.
            return new ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLanguageInstructionProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the full variant and returns its Data. An ApiException for a null id is
             // delivered through the Task, not thrown at the call.
             ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            // Asynchronous copy of the by-id read. The path, the id requirement and the optional
            // headers match the synchronous version.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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

            // Path segment, If-None-Match and Use-Snapshot are added in the same order as the
            // synchronous copy, with the same null rules.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is taken after the awaited send and is passed through unchanged.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous by-id call, so the factory treats
                // both alike.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Single-object cast, as in the synchronous copy: null stays null, and a mismatched
            // type throws InvalidCastException.
            return new ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLanguageInstructionProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetStudentLanguageInstructionProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Forwards sixteen arguments by position to the full variant, with number first and
             // useSnapshot last, matching that signature.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // The /partitions sub-path takes the collection filters but none of offset, limit,
            // pageToken, pageSize or totalCount. number is the one query value this endpoint has
            // that the collection query lacks.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/partitions";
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

            // Fifteen query values, each added only when non-null, followed by the Use-Snapshot
            // header. With number 4 and the rest null, the query holds the single pair for number.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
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
            // The snapshot flag is again a header, not a query value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number taken from the response feeds only the ApiResponse; the factory
            // decides success.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The partitions name is passed to the factory, distinct from the list and by-id
                // names.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized into InlineResponse200; this code reads none of its fields. A null
            // result gives null Data.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Awaits the sixteen-argument full variant and returns its Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, dosage, englishLearnerParticipation, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentLanguageInstructionProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Asynchronous copy of the partitions query. Any change to its filters must be
            // mirrored in the synchronous version.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/partitions";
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

            // Same fifteen conditional query values as the synchronous copy, in the same order,
            // with only null values left out.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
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
            // Use-Snapshot is added with Add, so an entry with that exact name in DefaultHeader
            // makes this throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send, exactly as in the synchronous partitions call.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same InlineResponse200 cast as the synchronous copy.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Same six-argument shape as the deletes wrapper; only the path and the record type
             // differ.
             ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The /keyChanges sub-path takes exactly the parameters of /deletes: offset, limit,
            // the two change versions, totalCount and the snapshot header. It returns
            // TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange records.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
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

            // The five optional query values are added in the same order and under the same null
            // rules as the deletes query. For example, maxChangeVersion alone yields a single
            // pair.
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
            // The snapshot flag is a header, as for every read in this class.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number is kept for the caller.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The key-changes name lets the factory tell this feed apart from the deletes
                // feed, which takes the same parameters.
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of key-change records. A null result gives null Data, and a
            // different type throws on the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full variant and returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentLanguageInstructionProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Asynchronous copy of the key-changes query, built identically.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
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

            // Same conditional query values as the synchronous key-changes call, so both produce
            // the same URL for equal arguments.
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
            // Same header rule for Use-Snapshot as the synchronous copy.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send, then handed to the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same list cast as the synchronous key-changes call.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentLanguageInstructionProgramAssociation (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
             // The model is required. A null argument throws ApiException(400) before any request
             // is built, so nothing reaches the server.
             PostStudentLanguageInstructionProgramAssociationWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PostStudentLanguageInstructionProgramAssociation");

            // A POST to the collection path, the same URL the list GET uses. No path or query
            // values are added.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced below by the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Here the content type describes a real body: the serialized model is sent with the
            // type chosen from the single application/json entry.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model, known to be non-null after the check above, is turned into the request
            // body by ApiClient.Serialize. CallApi receives that result, not the object, so
            // changes made to the model after this line are not sent.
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
            // The status number is kept in the ApiResponse. This method defines no success range
            // of its own.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Create failures reach the caller only if the factory turns this response into an
                // exception.
                Exception exception = ExceptionFactory("PostStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null for a create. Anything the server reports in headers is reachable only
            // through the headers dictionary of this WithHttpInfo result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentLanguageInstructionProgramAssociationAsync (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
             // Awaits the full variant. A null model produces an ApiException carried by the Task.
             await PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// PostStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PostStudentLanguageInstructionProgramAssociation");

            // Asynchronous copy of the create request: same path, body handling and headers.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations";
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

            // Serialization happens before the awaited send, so the body is fixed at the moment
            // this line runs.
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
            // Read after the awaited send, as on the synchronous path.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; Data stays null, as in the synchronous create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentLanguageInstructionProgramAssociation (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
             // Both id and the body are required. When both are null, the id check runs first, so
             // the ApiException message names 'id'.
             PutStudentLanguageInstructionProgramAssociationWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // A PUT sends the replacement record to the {id} path. The id in the URL and any id
            // inside the model are sent independently, and nothing here checks that they agree.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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

            // The path value, the body and the optional If-Match are filled in that order. Each
            // goes into its own collection, so the order does not change the request.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array
            // Per HTTP, If-Match makes the replacement apply only while the stored entity tag
            // still matches. The status for a mismatch then goes through ExceptionFactory like any
            // other.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status number is taken before the factory runs and is returned with the headers.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A put failure becomes an exception only if the factory builds one for this name
                // and response.
                Exception exception = ExceptionFactory("PutStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; the response body is ignored and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentLanguageInstructionProgramAssociationAsync (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
             // Awaits the full variant and drops its result. Validation errors for a null id or
             // body surface on await.
             await PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentLanguageInstructionProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // verify the required parameter 'studentLanguageInstructionProgramAssociation' is set
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutStudentLanguageInstructionProgramAssociation");

            // Asynchronous copy of the replace request; both required checks run before this line,
            // as in the synchronous version.
            var path_ = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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

            // Same order of path, body and If-Match as the synchronous put. The body is serialized
            // before the awaited send.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentLanguageInstructionProgramAssociation; // byte array
            // If-Match is added to the per-call header copy with Add, under the same duplicate-key
            // rule as the other headers.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited send and passed through unchanged.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous put, so a factory handles both the same
                // way.
                Exception exception = ExceptionFactory("PutStudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
