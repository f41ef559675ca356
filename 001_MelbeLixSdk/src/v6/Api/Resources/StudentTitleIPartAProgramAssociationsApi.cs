/*
 * Wraps the HTTP endpoints under /ralvobex/studentTitleIPartAProgramAssociations: delete by id,
 * list deletes, list key changes, filtered query, get by id, create and update. Each operation has
 * a sync and an async *WithHttpInfo method that builds path, query, header and body values, sends
 * them through Configuration.ApiClient, and packs the status code, response headers and
 * deserialized data into an ApiResponse. Each also has a thin wrapper that returns only the data,
 * or nothing. All methods share this instance's Configuration (default headers, access token,
 * client) and its ExceptionFactory, which is consulted after every response and decides whether
 * that response becomes a thrown exception. Required arguments are checked before any request is
 * built, so a missing one fails on the client without contacting the server.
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
    public partial class StudentTitleIPartAProgramAssociationsApi : IStudentTitleIPartAProgramAssociationsApi
    {
        /// <summary>
        /// Delegate shape for the exception hook: given an operation name and the raw response,
        /// return an exception to throw, or null to let the response through. This initializer
        /// returns null for every call, but both constructors overwrite it through the
        /// ExceptionFactory setter, so it only lasts until construction finishes.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentTitleIPartAProgramAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentTitleIPartAProgramAssociationsApi(String basePath)
        {
            // Only BasePath is set on the new Configuration in this line, so this instance owns a
            // private Configuration that other API objects do not see. Any access token or default
            // headers must be set later through the Configuration property before requests need
            // them.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the property setter and replaces the null-returning initializer. From
            // here on, every operation passes each response to this delegate, and that delegate
            // alone decides which status codes raise exceptions.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentTitleIPartAProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentTitleIPartAProgramAssociationsApi(Configuration configuration = null)
        {
            // With no argument, the static Configuration.Default is read once and its reference is
            // stored. Later reassigning Configuration.Default does not affect an instance that has
            // already been built, because this class keeps the reference it captured here.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // A caller-supplied configuration does not bring its own hook. The exception factory
            // comes from Configuration.DefaultExceptionFactory in both constructor paths, and a
            // caller can replace it afterwards through the ExceptionFactory property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read back from the RestClient inside ApiClient, not from a stored
            // string, so the result reflects the client that Configuration actually built. The
            // call throws NullReferenceException if Configuration or its ApiClient is null.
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
            // Every operation reads this property twice, once for the null check and once to
            // invoke it. The multicast check below therefore runs on both reads.
            get
            {
                // GetInvocationList counts the delegates that were combined with +=. For example,
                // factoryA + factoryB has length 2 and is rejected. Invoking a multicast delegate
                // returns only the last delegate's result, so an exception produced by the first
                // delegate would be silently dropped.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The check sits in the getter, not the setter, so a multicast assignment
                    // succeeds quietly. The InvalidOperationException then surfaces from the first
                    // API call made afterwards.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is allowed and returned as is. Operations then skip the exception step
                // entirely and return an ApiResponse whatever the status code, for example a 404
                // with null data.
                return _exceptionFactory;
            }
            // Stores the value without validation; detecting a multicast delegate is left to the
            // getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentTitleIPartAProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentTitleIPartAProgramAssociationById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the caller sees neither status nor headers.
             // Failure shows up only as an exception: the ApiException for a null id, or whatever
             // ExceptionFactory returns.
             DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentTitleIPartAProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->DeleteStudentTitleIPartAProgramAssociationById");

            // The {id} token pairs with the "id" key that is added to pathParams_ below. Both are
            // handed to CallApi together, so renaming one side without the other leaves the token
            // unmatched.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
            // Each call builds its own collections, so concurrent calls on one instance share none
            // of them. The form and file collections stay empty in every operation of this class.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader keeps per-call headers out of the shared Configuration. The
            // copy uses the default case-sensitive comparer, and each later Add throws
            // ArgumentException if DefaultHeader already holds that exact key. Authorization is
            // set with the indexer instead, so a non-empty AccessToken replaces any Authorization
            // entry in DefaultHeader, while an empty one leaves that entry as it is.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE carries no body, so postBody_ stays null while the content type below is
            // still computed and passed along.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The choice is made from a one-element list. CallApi receives the result even though
            // this request has no body to describe.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added only when the client returns a non-null choice. If
            // DefaultHeader already contains a key spelled exactly "Accept", this Add throws
            // before any request is sent.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id has already passed the null check above, so this branch always runs and the {id}
            // token always receives the value converted by ParameterToString.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller supplies it. Under standard HTTP semantics, a
            // server may refuse the delete with 412 Precondition Failed when the tag no longer
            // matches, and that response then goes to ExceptionFactory like any other.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The HttpStatusCode enum is cast to its numeric value, for example
            // HttpStatusCode.NoContent becomes 204. This value is captured before the exception
            // step and is used only in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null factory skips the whole block, so with the hook removed, error responses come
            // back as ordinary ApiResponse values.
            if (ExceptionFactory != null)
            {
                // The name passed is the operation name without the Async or WithHttpInfo suffix.
                // The sync and async variants pass the same string, so a factory cannot tell them
                // apart.
                Exception exception = ExceptionFactory("DeleteStudentTitleIPartAProgramAssociationById", response);
                // A non-null result is thrown unchanged, and the return below is never reached. A
                // null result means the response is accepted.
                if (exception != null) throw exception;
            }

            // Data is always null for delete. ToDictionary needs distinct header names and throws
            // ArgumentException if the response repeats one, for example two Set-Cookie headers,
            // because names are compared case-sensitively and a repeat is not merged.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentTitleIPartAProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting makes any ApiException or factory exception surface from this task. The
             // ApiResponse is dropped, just as in the sync wrapper.
             await DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentTitleIPartAProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->DeleteStudentTitleIPartAProgramAssociationById");

            // The request is built exactly as in the sync delete; only CallApiAsync and the await
            // differ. A change to headers or parameters in one method must be copied to the other
            // to keep them in step.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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
            // Same Accept rule as the sync path: the header is added only when non-null, and Add
            // throws if DefaultHeader already carries an exact "Accept" key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The earlier null check guarantees this branch runs, so the path token is always
            // filled.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read only after the awaited call completes. Code after the await may run on a
            // different thread than the caller, but nothing here depends on thread identity.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the sync variant, so the factory treats both
                // identically.
                Exception exception = ExceptionFactory("DeleteStudentTitleIPartAProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // As in the sync delete, Data is null, and only the status and the copied headers
            // carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data, the deserialized list; the status code and headers are dropped.
             // Use the WithHttpInfo variant to read headers the server sends alongside the list.
             ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> localVarResponse = DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This is a fixed path with no placeholders, and every argument is optional. A call
            // with all arguments null sends a bare GET that carries only the Accept, default and
            // Authorization headers.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/deletes";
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
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each filter is added only when it has a value, so a null leaves the key out of the
            // query entirely rather than sending an empty one. The test is against null, not zero:
            // offset 0 with limit 25 still yields two pairs, offset and then limit, in the order
            // these checks run.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // AddRange is used because ParameterToKeyValuePairs returns a collection, so one
            // argument may contribute more than one pair. The List also allows repeated keys,
            // which a dictionary would not.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. Either one may be sent alone, and
            // nothing here checks that the minimum does not exceed the maximum; the server
            // receives whatever pair of values is given.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool. false is still a value and is sent; only null omits
            // the key.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query pair. Add throws
            // ArgumentException if DefaultHeader already defines that exact key.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the ApiResponse. The list below is deserialized only if
            // ExceptionFactory lets the response through.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a shared factory format messages per
                // endpoint.
                Exception exception = ExceptionFactory("DeletesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the explicit cast turns it into the list type. A
            // null result passes through as null, while an object of any other type would raise
            // InvalidCastException here.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The awaited result is unwrapped to Data, so the caller gets the same list the sync
             // wrapper would return.
             ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> localVarResponse = await DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same fixed path and GET as the sync deletes call; only the transport call is
            // awaited.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/deletes";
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

            // The same null-only filtering applies: zero, false and other real values are sent,
            // and nulls are left out of the query.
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
            // Header rather than query parameter, matching the sync variant exactly.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after the await so the numeric status reflects the completed response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The deserialize-and-cast step is identical to the sync method, so both variants
            // produce the same list for the same response.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
             // All thirteen optional arguments are forwarded in order, so positional callers of
             // this wrapper and of the WithHttpInfo method see the same parameter list.
             ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> localVarResponse = GetStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, titleIPartAParticipantDescriptor, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
            // This is the collection path shared with POST; the HTTP method passed to CallApi is
            // what distinguishes a query from a create.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations";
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

            // The paging and change-version arguments come first and are added exactly as in the
            // deletes and keyChanges calls. The resource-specific filters follow in their declared
            // order.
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
            // beginDate is passed as a DateTime?, and turning it into query text is left to
            // ParameterToKeyValuePairs. Any change to date formatting belongs there, not here.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // The two organization ids are separate int? filters, so either can be sent without
            // the other. An id of 0 is still a value and is sent.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // The string filters are tested only for null. An empty string is not null, so its
            // pair is still added.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // studentUniqueId is a plain query filter here, unlike id in the by-id calls, which
            // goes into the path.
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (titleIPartAParticipantDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptor", titleIPartAParticipantDescriptor)); // query parameter
            // The header is added last, after all the query pairs, but headers and query values go
            // to CallApi in separate collections, so this ordering has no effect on the request.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory check, so a response the factory accepts still reports
            // its exact numeric status in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Only this operation name reaches the factory; the filter values are not passed
                // and are not available to exception messages.
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized as a list of full association models, a different element
            // type from the tracked-change records that the deletes and keyChanges calls return.
            return new ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentTitleIPartAProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentTitleIPartAProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
             // Forwards every filter unchanged to the async WithHttpInfo method and unwraps Data
             // after the await.
             ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> localVarResponse = await GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, titleIPartAParticipantDescriptor, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
            // Same collection path and GET as the sync query.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations";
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

            // Every optional value follows the same null-only rule as the sync query, in the same
            // order, so both variants produce identical query lists.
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
            // The date filter again relies on ParameterToKeyValuePairs for its text form.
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
            if (titleIPartAParticipantDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptor", titleIPartAParticipantDescriptor)); // query parameter
            // The same Add-based header rule applies: a duplicate exact key coming from
            // DefaultHeader throws.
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

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized to the same list type as the sync query.
            return new ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentTitleIPartAProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentTitleIPartAProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns just the single deserialized model. With If-None-Match set, the status that
             // explains an empty result is visible only through the WithHttpInfo variant.
             ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> localVarResponse = GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->GetStudentTitleIPartAProgramAssociationsById");

            // The same {id} template is used by delete and put; only the HTTP method given to
            // CallApi differs.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // The null check above guarantees this branch always runs.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Standard conditional GET: when the tag still matches, HTTP lets the server answer
            // 304 Not Modified without a body. Whether that status raises an exception or yields
            // an ApiResponse is decided by ExceptionFactory.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional and snapshot headers use Add, so each one throws if DefaultHeader
            // already has the same exact key.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory decision, so a 304 that the factory accepts is still
            // visible to callers of the WithHttpInfo form.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name is used for the async variant.
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one model, not a list. The cast accepts null and throws
            // InvalidCastException only if Deserialize returns some other type.
            return new ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentTitleIPartAProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentTitleIPartAProgramAssociation)));
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async request and returns only the model.
             ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> localVarResponse = await GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentTitleIPartAProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->GetStudentTitleIPartAProgramAssociationsById");

            // Built identically to the sync get by id.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // The earlier null check guarantees the token is always filled.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is sent only when supplied, exactly as in the sync path.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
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

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The single-model cast matches the sync variant.
            return new ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentTitleIPartAProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentTitleIPartAProgramAssociation)));
        }

        /// <summary>
        /// KeyChangesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns the list of key-change records and drops status and headers.
             ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This is a fixed path beside /deletes, and it takes the same six optional arguments.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/keyChanges";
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

            // The same null-only inclusion rule applies, in the same order as the deletes call:
            // offset, limit, the two version bounds, then totalCount.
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
            // The snapshot header is added with Add, so it conflicts with an identical key already
            // present in DefaultHeader.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the ApiResponse before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the operation name the factory sees for both keyChanges variants.
                Exception exception = ExceptionFactory("KeyChangesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is cast to a list of key-change records, a distinct element type from the
            // delete records even though the request shape is the same.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async WithHttpInfo method and unwraps the list.
             ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentTitleIPartAProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same fixed path and GET as the sync keyChanges call.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/keyChanges";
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

            // Mirrors the sync query building line for line, so the two stay interchangeable.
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
            // Header parameter, as in the sync variant.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The same cast as the sync keyChanges, so both variants return equal lists for the
            // same response.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentTitleIPartAProgramAssociation (RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
             // Returns nothing. A rejected create surfaces only through ExceptionFactory or
             // through the client-side ApiException for a null model.
             PostStudentTitleIPartAProgramAssociationWithHttpInfo(studentTitleIPartAProgramAssociation);
        }

        /// <summary>
        /// PostStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentTitleIPartAProgramAssociationWithHttpInfo (RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            // verify the required parameter 'studentTitleIPartAProgramAssociation' is set
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PostStudentTitleIPartAProgramAssociation");

            // Create targets the collection path itself, with no {id} token, so pathParams_ stays
            // empty.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations";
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
            // The chosen content type labels the serialized body that this request does carry,
            // unlike the GET and DELETE calls.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model has already passed its null check, so it is serialized through
            // ApiClient.Serialize and becomes the request body.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentTitleIPartAProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory runs and returned in the ApiResponse if the factory
            // accepts the response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the operation name the factory sees for both create variants.
                Exception exception = ExceptionFactory("PostStudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No response body is deserialized for create; callers read only the status and
            // headers, such as any location header the server returns.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync (RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
             // The awaited create drops the ApiResponse, matching the sync wrapper.
             await PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(studentTitleIPartAProgramAssociation);
        }

        /// <summary>
        /// PostStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo (RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            // verify the required parameter 'studentTitleIPartAProgramAssociation' is set
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PostStudentTitleIPartAProgramAssociation");

            // Same collection path and POST as the sync create.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations";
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

            // The model is serialized to the body exactly as in the sync create.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentTitleIPartAProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, so only the status and the copied headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentTitleIPartAProgramAssociation (string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
             // Two required-argument checks run in order: id first, then the model. When both are
             // null, the ApiException names id, because that check throws before the model check
             // is reached.
             PutStudentTitleIPartAProgramAssociationWithHttpInfo(id, studentTitleIPartAProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentTitleIPartAProgramAssociationWithHttpInfo (string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->PutStudentTitleIPartAProgramAssociation");

            // verify the required parameter 'studentTitleIPartAProgramAssociation' is set
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PutStudentTitleIPartAProgramAssociation");

            // Update uses the same {id} template as get and delete, and it sends both a path value
            // and a body.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // The id is guaranteed non-null by the first check, so the token is always filled.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The non-null model is serialized into the body, just as in create.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentTitleIPartAProgramAssociation; // byte array
            // The optional If-Match header turns the update into a conditional one. Under standard
            // HTTP semantics a server may answer 412 when the tag no longer matches, and that
            // response goes through ExceptionFactory.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the ApiResponse before the factory decides.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The update's name is shared by the sync and async paths.
                Exception exception = ExceptionFactory("PutStudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for update; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync (string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
             // Awaits the async update and discards the ApiResponse.
             await PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(id, studentTitleIPartAProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentTitleIPartAProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->PutStudentTitleIPartAProgramAssociation");

            // verify the required parameter 'studentTitleIPartAProgramAssociation' is set
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PutStudentTitleIPartAProgramAssociation");

            // Built identically to the sync update, including the order of the id and model
            // checks.
            var path_ = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // This branch always runs after the id check.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the non-null model into the body, as in the sync update.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentTitleIPartAProgramAssociation; // byte array
            // Conditional header, sent only when supplied.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers with null Data, the same as the sync update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
