/*
 * Wraps the REST resource at /ralvobex/studentDisciplineIncidentBehaviorAssociations in typed
 * calls: delete by id, list deletions, list records with filters, get one by id, list key changes,
 * create, and update by id. Each operation comes in four forms. The plain and Async forms only
 * call their WithHttpInfo twin and return its Data. Each WithHttpInfo method checks required
 * arguments, builds path, query and header collections, adds a bearer token from Configuration,
 * calls ApiClient.CallApi or CallApiAsync, and passes the response to ExceptionFactory. If no
 * exception comes back, it wraps the status code, the headers and any deserialized body in an
 * ApiResponse. The instance keeps two pieces of state, the Configuration property and the
 * exception-factory field, and every call reads both afresh, so no call order is required beyond
 * construction.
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
    public partial class StudentDisciplineIncidentBehaviorAssociationsApi : IStudentDisciplineIncidentBehaviorAssociationsApi
    {
        /// <summary>
        /// Starts as a lambda that returns null for any input, so until something replaces it the
        /// getter hands out a factory that never yields an exception. Both constructors overwrite
        /// it from DefaultExceptionFactory. The setter can later swap it, or set it to null, which
        /// makes every operation skip error mapping entirely.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentBehaviorAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentDisciplineIncidentBehaviorAssociationsApi(String basePath)
        {
            // Each instance built this way gets its own new Configuration holding only the given
            // base path. AccessToken and DefaultHeader keep whatever Configuration's own
            // initialization gives them, so set them on this.Configuration before calling
            // operations that need them.
            this.Configuration = new Configuration { BasePath = basePath };

            // The factory is read once and stored here. Assigning a different Configuration later
            // does not refresh ExceptionFactory; only the ExceptionFactory setter changes it.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentBehaviorAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentDisciplineIncidentBehaviorAssociationsApi(Configuration configuration = null)
        {
            // Passing null, or passing nothing, uses the object returned by Configuration.Default.
            // Otherwise the caller's object is kept by reference, so changes the caller makes to
            // it later, such as a new AccessToken, are seen by every following call of this
            // instance.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // As in the base-path constructor, the exception factory is fixed at construction
            // time. To change it afterwards, assign through the ExceptionFactory property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient held by ApiClient rather than from a BasePath
            // value, so the result reflects whichever client the current Configuration carries. If
            // ApiClient, RestClient or BaseUrl is null, the member access throws
            // NullReferenceException.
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
            // Each operation reads this getter once for its null test and, when that test passes,
            // again to invoke the factory. The multicast check below therefore runs on every call
            // that reaches the error-mapping step.
            get
            {
                // A single delegate has an invocation list of length one. Combining two factories
                // with += gives a length of two and makes the getter throw. This matters because
                // invoking a multicast delegate returns only the last delegate's result, so
                // earlier factories' exceptions would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The getter is first read after CallApi or CallApiAsync has returned. An
                    // operation whose factory became multicast therefore fails with this exception
                    // only after its HTTP request has already completed.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is returned unchanged here, which is what lets the callers' null test
                // switch error mapping off.
                return _exceptionFactory;
            }
            // The value is not checked on assignment. A multicast delegate is stored here without
            // complaint and is rejected only when the getter is next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentBehaviorAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentDisciplineIncidentBehaviorAssociationById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse wrapper, so the caller learns of success only by the
             // absence of an exception. Any exception from the WithHttpInfo method propagates
             // unchanged, including the ApiException raised for a null id.
             DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentBehaviorAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->DeleteStudentDisciplineIncidentBehaviorAssociationById");

            // The {id} segment corresponds to the "id" key that is added to pathParams_ further
            // down; the two names must stay identical.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            // Stays empty until the id is added. This is the only path parameter this operation
            // uses.
            var pathParams_ = new Dictionary<String, String>();
            // DELETE by id takes no query string, so this list remains empty and is still passed
            // to CallApi.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary keeps per-call headers such as Accept
            // and If-Match out of the configuration's own collection. The copy uses the default
            // string comparer, so header-name lookups here are case-sensitive whatever comparer
            // DefaultHeader itself uses.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // No form fields are sent. The empty dictionary only fills CallApi's parameter list.
            var formParams_ = new Dictionary<String, String>();
            // No files are uploaded. Like formParams_, this empty dictionary only fills CallApi's
            // parameter list.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE here carries no body, so the body stays null for the whole method.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The single offered type goes to SelectHeaderContentType, and its result is passed on
            // to CallApi as contentType_, even though this request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // SelectHeaderAccept receives the one accepted media type. Its result becomes a header
            // only when it is non-null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add is used rather than the indexer. If DefaultHeader already holds an "Accept" key
            // with the same casing, Add throws ArgumentException before any request is made.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The earlier null check guarantees id is set at this point. ParameterToString turns
            // it into the value stored under "id" for the path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional under HTTP rules: when the resource's current
            // entity tag differs, the server is to answer 412 Precondition Failed instead of
            // deleting. Add throws ArgumentException if the copied defaults already contain
            // "If-Match".
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The request has already been sent at this point. Before it went out, the
            // Authorization header was set through the indexer, so a non-empty AccessToken
            // replaced any Authorization value copied from DefaultHeader, while a null or empty
            // token left that copy in place. Casting the HttpStatusCode enum gives its number,
            // e.g. NoContent becomes 204.
            int statusCode = (int) response.StatusCode;

            // When ExceptionFactory is null the check is skipped. Even a 404 or 500 response then
            // returns normally, and the caller has to inspect StatusCode on the ApiResponse.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response. Whatever it
                // returns decides between throwing and returning, with no status test in this
                // method. A non-null result is thrown as is, and no ApiResponse is built.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentBehaviorAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null because this operation has no typed result. ToDictionary keys the
            // headers by name and throws ArgumentException if the response repeats a header name.
            // Each value is flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentBehaviorAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo task and drops its result. Because both methods are async,
             // a null id surfaces as a faulted task: the ApiException is raised when the returned
             // task is awaited, not when this method is called.
             await DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentDisciplineIncidentBehaviorAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->DeleteStudentDisciplineIncidentBehaviorAssociationById");

            // Path and parameter setup match the synchronous delete line for line; only the
            // awaited transport call differs. A change to one method has to be copied to the other
            // to keep both forms sending the same request.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is a per-call copy again, so concurrent calls on one instance do not share
            // header dictionaries. They do share the Configuration object the copy is taken from.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is negotiated exactly as in the synchronous delete, although no
            // body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept value comes from the same single-entry list. A null result means no
            // Accept header is added.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id path value is converted with ParameterToString, the same way the synchronous
            // delete converts it.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional If-Match header is added only when supplied. A duplicate "If-Match" key
            // from the defaults would make Add throw here.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The await has completed and the response is available here. Its status is turned
            // into an int for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Error mapping can be switched off exactly as in the synchronous form, by setting
            // ExceptionFactory to null.
            if (ExceptionFactory != null)
            {
                // The name passed is the same string the synchronous delete uses, so a factory
                // cannot tell the sync and async calls apart from its arguments.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentBehaviorAssociationById", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned. The response body, if any, is ignored.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete> DeletesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Forwards all six optional arguments in declaration order. A reordering in either
             // signature would silently swap values of the same type, such as offset and limit.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> localVarResponse = DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Returns only the deserialized list. Status and headers are discarded and can be
             // read only through the WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The fixed /deletes segment has no placeholder, so pathParams_ stays empty and there
            // is no required-argument check.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is another per-call copy of the default headers. Snapshot-Identifier is added
            // to this copy only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // This is a GET, so no body is built.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected even though the GET has no body. CallApi receives it
            // anyway.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is negotiated from the single JSON entry.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional argument adds query pairs only when non-null, so an omitted argument
            // leaves no entry at all. Zero is not null, so offset 0 is still sent. The pairs keep
            // the order of these checks; for example, offset 0 and limit 25 put offset's pairs
            // ahead of limit's.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Like offset, limit is included only when non-null, and whatever integer is supplied
            // is passed along unchanged.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent longs. Either, both or neither
            // may be sent, and nothing here compares them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper change-version bound is added only when supplied.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Because only null is skipped, totalCount false is sent just like true.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header rather than a query pair. Add
            // throws ArgumentException if DefaultHeader already holds "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the ApiResponse whether or not the factory later
            // treats it as an error.
            int statusCode = (int) response.StatusCode;

            // Error mapping runs before deserialization, so a response the factory rejects is
            // never parsed.
            if (ExceptionFactory != null)
            {
                // The operation name given to the factory is shared with the async form.
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the cast to the list type throws
            // InvalidCastException for any other non-null type. A null result passes the cast and
            // becomes Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async WithHttpInfo form with the same six arguments in the same order.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> localVarResponse = await DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // The awaited ApiResponse is unwrapped, and only the list is returned.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This mirrors the synchronous deletes listing; only the awaited transport differs.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the default headers for this call alone.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Same content-type negotiation as the synchronous form.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Same Accept negotiation, applied only when the result is non-null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The optional query filters follow the same null-skip rule and the same order as the
            // synchronous listing.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit adds nothing to the query string.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower change-version bound is included only when it has a value.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper change-version bound is included only when it has a value.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A non-null totalCount is sent whether it is true or false.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The Snapshot-Identifier header is added only when supplied.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captures the status once the awaited call has finished.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every response through to deserialization.
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown directly. Callers see it when
                // they await the task.
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization and the cast behave as in the synchronous deletes listing: a
            // mismatched non-null type throws, and null becomes Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
             // Passes twelve arguments positionally. Several neighbours share a type, such as
             // behaviorDescriptor and incidentIdentifier, so a reordering would compile and send
             // values under the wrong query names.
             ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> localVarResponse = GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptor, incidentIdentifier, schoolId, studentUniqueId, behaviorDetailedDescription, id, snapshotIdentifier);
             // Returns only the list, without status or headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
            // This is the same path the POST uses; the HTTP method alone separates listing from
            // creating.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the defaults, so headers added for this call stay local to it.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The GET carries no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is still negotiated and passed to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is chosen from the single JSON option.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The paging and change-version arguments follow the rule used by the deletes listing:
            // only non-null values produce query pairs.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The totalCount flag is included whenever it is non-null.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The five filter arguments that follow use the same rule as the paging arguments
            // before them. A caller passing only schoolId 5 gets exactly one filter in the query,
            // after any paging pairs.
            if (behaviorDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptor", behaviorDescriptor)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is an int? and is converted by ParameterToKeyValuePairs like the other
            // values.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The free-text description filter is skipped when null. An empty string is not null,
            // so it is still sent.
            if (behaviorDetailedDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDetailedDescription", behaviorDetailedDescription)); // query parameter
            // Here id is an optional query filter, unlike the required {id} path segment of the
            // by-id operations.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier goes into headers, not the query. A duplicate key copied
            // from the defaults makes Add throw.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The request has completed, and the status is recorded.
            int statusCode = (int) response.StatusCode;

            // If the factory is null, an error response is still deserialized as if it had
            // succeeded.
            if (ExceptionFactory != null)
            {
                // The factory sees the raw response before any parsing.
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into a list of records and cast. A null from Deserialize
            // becomes null Data rather than an empty list.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
             // Awaits the async form with the same twelve arguments in the same order.
             ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> localVarResponse = await GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptor, incidentIdentifier, schoolId, studentUniqueId, behaviorDetailedDescription, id, snapshotIdentifier);
             // Only the deserialized list is returned to the caller.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
            // This mirrors the synchronous listing. Any filter added to one must be added to the
            // other.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the defaults for this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is passed to CallApiAsync.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when one is selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each paging argument is added only when it has a value.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is still a value and is sent.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The record filters keep the same order as in the synchronous form.
            if (behaviorDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptor", behaviorDescriptor)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is included only when non-null.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The detailed-description filter is included only when non-null.
            if (behaviorDetailedDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDetailedDescription", behaviorDetailedDescription)); // query parameter
            // This optional id is sent as a query value, not as a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot header is added when supplied.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read after the awaited call.
            int statusCode = (int) response.StatusCode;

            // Error mapping is skipped when the factory is null.
            if (ExceptionFactory != null)
            {
                // This name is shared with the synchronous listing.
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized and cast in the same way as the synchronous listing.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Unwraps the single record from the WithHttpInfo result.
             ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> localVarResponse = GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Status and headers are dropped. Callers needing the ETag or status must use the
             // WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->GetStudentDisciplineIncidentBehaviorAssociationsById");

            // The {id} placeholder pairs with the "id" path key added below. Because the earlier
            // check rejects null, an empty string is the only way to reach here with no id text.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy; If-None-Match and Snapshot-Identifier land only in
            // it.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The GET has no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected and forwarded even without a body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is chosen from the JSON option.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is converted for the path. Unlike the listing's id filter, it becomes part of
            // the URL itself.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP rules, a GET whose If-None-Match matches the current entity tag may be
            // answered with 304 Not Modified and no body. What follows then depends on
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is sent as a header when given.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is taken before any mapping or parsing.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, the body is deserialized regardless of status.
            if (ExceptionFactory != null)
            {
                // The factory receives this operation's name and the response.
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A single record is deserialized, not a list. The cast throws InvalidCastException
            // only for a non-null object of another type.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentBehaviorAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentBehaviorAssociation)));
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async by-id form and keeps its argument order.
             ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> localVarResponse = await GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Returns the record alone.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentDisciplineIncidentBehaviorAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->GetStudentDisciplineIncidentBehaviorAssociationsById");

            // This mirrors the synchronous by-id GET; only the awaited transport differs.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the defaults so the conditional headers stay local to this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is negotiated as in the synchronous form.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path id is converted after the null check has already passed.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when a tag is supplied.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is added only when supplied.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read after the await completes.
            int statusCode = (int) response.StatusCode;

            // A null factory disables error mapping.
            if (ExceptionFactory != null)
            {
                // A returned exception is thrown and faults the task.
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The single record is deserialized and cast, as in the synchronous form.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentBehaviorAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentBehaviorAssociation)));
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange> KeyChangesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Forwards the six optional arguments in the same order as the deletes listing.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> localVarResponse = KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Returns the key-change list only.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The fixed /keyChanges segment has no placeholder, so there is no path parameter and
            // no required-argument check.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is forwarded unchanged to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is negotiated from the JSON entry.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging pairs appear only for non-null arguments, in offset-then-limit order.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are each optional and independent.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The totalCount flag is sent when non-null.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is added when given.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured after the synchronous call.
            int statusCode = (int) response.StatusCode;

            // Error mapping happens before deserialization.
            if (ExceptionFactory != null)
            {
                // The factory receives the key-changes operation name.
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast targets the key-change list type. A mismatch with what Deserialize returns
            // throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async key-changes form with unchanged argument order.
             ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> localVarResponse = await KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // The list is unwrapped from the awaited response.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentDisciplineIncidentBehaviorAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This mirrors the synchronous key-changes listing.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the default headers for this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // There is no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected for CallApiAsync.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is selected from the single option.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging filters are skipped when null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version filters are skipped when null.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent for both true and false.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is added when supplied.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read after the awaited call.
            int statusCode = (int) response.StatusCode;

            // With a null factory, every status proceeds to deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name is shared with the synchronous form.
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The key-change list is deserialized and cast.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentDisciplineIncidentBehaviorAssociation (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
             // Sends the record and ignores the ApiResponse. Success is signalled only by the
             // absence of an exception.
             PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(studentDisciplineIncidentBehaviorAssociation);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentBehaviorAssociation' is set
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PostStudentDisciplineIncidentBehaviorAssociation");

            // A POST to the collection path creates a record; there is no {id} segment, so
            // pathParams_ stays empty.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy; only Accept and possibly Authorization are added to
            // it.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below by the serialized record.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The JSON content type chosen here describes the serialized body passed to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The earlier check already rejected null, so the first branch runs here: Serialize
            // turns the record into the value sent as the request body.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentBehaviorAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is taken from the response to the POST.
            int statusCode = (int) response.StatusCode;

            // A null factory lets any response, including errors, return normally.
            if (ExceptionFactory != null)
            {
                // The factory decides from the raw response whether the create failed.
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is null. Anything the server returns, such as a
            // Location header, is reachable only through Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentBehaviorAssociationAsync (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
             // Awaits the async create and drops its ApiResponse.
             await PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(studentDisciplineIncidentBehaviorAssociation);
        }

        /// <summary>
        /// PostStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentBehaviorAssociation' is set
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PostStudentDisciplineIncidentBehaviorAssociation");

            // This mirrors the synchronous POST; only the awaited transport differs.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the defaults for this call only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Filled below with the serialized record.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The record has passed the null check, so it is serialized into the body.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentBehaviorAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read after the awaited POST.
            int statusCode = (int) response.StatusCode;

            // Error mapping is skipped when the factory is null.
            if (ExceptionFactory != null)
            {
                // The factory receives the create operation's name.
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentDisciplineIncidentBehaviorAssociation (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
             // Forwards id, record and optional If-Match in order and discards the result.
             PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(id, studentDisciplineIncidentBehaviorAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            // verify the required parameter 'studentDisciplineIncidentBehaviorAssociation' is set
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            // Both required checks above run before any collection is built. If both arguments are
            // null, the id message is the one raised, because id is checked first.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy; If-Match is added to it when supplied.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized record.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The JSON content type describes the PUT body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id goes into the path while the record goes into the body. Nothing here compares
            // the two, so an id inside the record that differs from this argument is sent as is.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The null check above guarantees the serialization branch runs.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentBehaviorAssociation; // byte array
            // If-Match turns the replacement into a conditional update under HTTP rules: the
            // server is to refuse with 412 Precondition Failed if the entity tag no longer
            // matches. A duplicate default key makes Add throw.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status comes from the PUT response.
            int statusCode = (int) response.StatusCode;

            // A null factory returns even failed updates normally.
            if (ExceptionFactory != null)
            {
                // The factory decides from the raw response whether the update failed.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, because the update returns no typed body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentBehaviorAssociationAsync (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
             // Awaits the async update and discards the result. Argument-check failures fault the
             // returned task.
             await PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentBehaviorAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentDisciplineIncidentBehaviorAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            // verify the required parameter 'studentDisciplineIncidentBehaviorAssociation' is set
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            // This mirrors the synchronous PUT; only the awaited transport differs.
            var path_ = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the defaults so the If-Match header stays local to this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced by the serialized record below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added when selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id fills the path; the earlier check has already rejected null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The record is serialized into the body.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody_ = studentDisciplineIncidentBehaviorAssociation; // byte array
            // The conditional If-Match header is added only when supplied.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read after the awaited PUT.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, error responses are not turned into exceptions.
            if (ExceptionFactory != null)
            {
                // The factory gets the same operation name as the synchronous update.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Only the status code and response headers are returned to the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
