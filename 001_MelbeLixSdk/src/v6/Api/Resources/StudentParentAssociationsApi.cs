/*
 * Wraps the HTTP operations on one resource collection under a fixed route: delete by id, list,
 * get by id, list deletions, list key changes, create and update, each in four methods. The plain
 * and Async methods call their WithHttpInfo twin and return only its Data, or nothing. Each
 * WithHttpInfo method checks its required arguments, builds path, query and header collections
 * from its arguments plus Configuration.DefaultHeader and the access token, and sends them through
 * Configuration.ApiClient. It then hands the raw response to ExceptionFactory and wraps status,
 * headers and the deserialized body in an ApiResponse. Configuration and ExceptionFactory are the
 * only state shared between calls, and both are read anew on every request.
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
    public partial class StudentParentAssociationsApi : IStudentParentAssociationsApi
    {
        /// <summary>
        /// Backing store for the ExceptionFactory property. The initializer runs before either
        /// constructor body, and both bodies then assign Configuration.DefaultExceptionFactory over
        /// it through the property setter.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentParentAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentParentAssociationsApi(String basePath)
        {
            // Creates a new Configuration that belongs to this instance, and sets only BasePath;
            // every other property keeps what the Configuration constructor gives it. Headers and
            // the access token must then be set on this.Configuration before the first request,
            // because every method reads them at call time.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned through the property setter, which stores without checking. The multicast
            // check in the getter runs only when a request method later reads the property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentParentAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentParentAssociationsApi(Configuration configuration = null)
        {
            // A null argument selects Configuration.Default. A non-null one is stored by
            // reference, so several API objects given the same Configuration share it, and a later
            // change to its AccessToken or DefaultHeader affects the next request each of them
            // makes.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Installed after Configuration is chosen, so the factory in use does not depend on
            // which constructor ran. Callers may replace it afterwards through the
            // ExceptionFactory property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the REST client inside ApiClient rather than from
            // Configuration.BasePath, so the result is the address requests are actually sent to
            // by that client.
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
            // Every request method reads this getter twice, once for the null test and once to
            // invoke the delegate, so the multicast check below runs twice per call.
            get
            {
                // Example: after factory = a + b, GetInvocationList has length 2 and the next
                // request throws InvalidOperationException before any response is examined. A
                // multicast delegate with a return value would hand back only the last handler's
                // result, so combined handlers are refused here.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null factory is returned without error. Every request method then skips its
                // error check and builds an ApiResponse whatever the status code was.
                return _exceptionFactory;
            }
            // Stores any value, including null or a combined delegate; a combined delegate is
            // rejected only when it is next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentParentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentParentAssociationById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a caller of this overload sees status and headers
             // only indirectly. Failure reaches it only as the ApiException from the null check or
             // an exception returned by ExceptionFactory.
             DeleteStudentParentAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentParentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentParentAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->DeleteStudentParentAssociationById");

            // The {id} token in this template and the "id" key added to pathParams_ below carry
            // the same name; CallApi receives both, so renaming one without the other breaks the
            // pairing.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
            // All request collections are locals created anew on each call, so concurrent calls on
            // one instance share no mutable request state apart from Configuration.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copy constructor copies DefaultHeader's entries, so the Accept, If-Match and
            // Authorization entries added below never change Configuration.DefaultHeader. The copy
            // uses the default case-sensitive comparer, so a later Add throws ArgumentException if
            // DefaultHeader already holds that exact key.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty in every method of this file; they are
            // passed only because CallApi takes them as arguments.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE sends no body, so postBody_ stays null through to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A Content-Type is chosen from a single candidate even though this request has no
            // body; the result is passed to CallApi as its last argument.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only when the selection yields a non-null value. The entry goes
            // through Add, so it throws if DefaultHeader already held an "Accept" key spelled the
            // same way.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The null test is already settled by the earlier guard. ParameterToString turns the
            // id into the text stored under the "id" path key.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller supplies it. The Authorization header that
            // follows is written with the indexer rather than Add, so it replaces any default
            // Authorization entry instead of throwing. It is left out entirely when AccessToken is
            // null or empty: token "xyz" gives "Bearer xyz", and token "" gives no header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casting HttpStatusCode to int yields the numeric code; for example, NotFound becomes
            // 404 and NoContent becomes 204.
            int statusCode = (int) response.StatusCode;

            // Error mapping is delegated entirely to the factory; no status code is tested in this
            // method.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response. A non-null result
                // is thrown as is, and null lets the method continue to build the ApiResponse.
                Exception exception = ExceptionFactory("DeleteStudentParentAssociationById", response);
                if (exception != null) throw exception;
            }

            // A delete has no typed result, so Data is null. Headers are flattened by name with
            // ToDictionary, which throws ArgumentException if the response carries two headers
            // with the same name; each value is converted with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentParentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentParentAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The awaited task carries any exception from the WithHttpInfo twin, including the
             // null-id ApiException, so it reaches the caller at this await.
             await DeleteStudentParentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentParentAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentParentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->DeleteStudentParentAssociationById");

            // The id guard above throws inside an async method, so the ApiException is stored on
            // the returned Task and is seen only when the caller awaits it, not at the moment of
            // the call.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call for the same reason as in the synchronous twin. Any Accept or
            // If-Match key already present in DefaultHeader makes the Add calls below throw.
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
            // The same Accept selection as the synchronous path; the two must be kept in step when
            // the accepted media types change.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is a header, not part of the path. Leaving it null sends the delete without
            // that precondition.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The response comes from CallApiAsync; everything from here on runs after the await
            // completes, possibly on another thread.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous method is passed, so the factory
                // cannot tell the two call styles apart.
                Exception exception = ExceptionFactory("DeleteStudentParentAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null here as in the synchronous twin; only the status code and headers are
            // meaningful.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentParentAssociationDelete> DeletesStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Forwards every argument in order to the WithHttpInfo twin. A new filter must be
             // added to both signatures and to this call, or it is silently never sent.
             ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> localVarResponse = DeletesStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Returns only the deserialized list; this can be null if Deserialize produced
             // nothing, because the cast at the end of the twin lets null through.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // A fixed path segment with no placeholder, so pathParams_ stays empty for this
            // operation.
            var path_ = "/ralvobex/studentParentAssociations/deletes";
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

            // Only a null value is left out of the query; 0 is sent. Example: offset 0 and limit
            // 25 append the pairs for offset, then the pairs for limit, in that order. The List
            // keeps the order and allows repeated keys, unlike the header dictionary.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent optional longs. No relation
            // between them is checked here, so passing only one sends only that one, and a minimum
            // above the maximum still goes to the server unchanged.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Being a bool?, totalCount false is still sent; only null omits it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query pair, and uses Add, so it
            // throws if DefaultHeader already has a "Snapshot-Identifier" key.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is kept so that callers of the WithHttpInfo variant can inspect it
            // even when the factory raised nothing.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name string identifies this call to the factory and must match the
                // one used by the async twin.
                Exception exception = ExceptionFactory("DeletesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // The object returned by Deserialize is cast to the list type; null passes through the
            // cast, while an object of another type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The asynchronous entry point; it awaits the twin and unwraps Data exactly as the
             // synchronous wrapper does.
             ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> localVarResponse = await DeletesStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>> DeletesStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The same route as the synchronous deletions call. The two path strings are separate
            // literals and must be changed together.
            var path_ = "/ralvobex/studentParentAssociations/deletes";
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

            // The query is built in the same order as in the synchronous method, so both send
            // identical requests for identical arguments.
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
            // The Snapshot-Identifier rule is the same here: header only, and added with Add.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call; the cast to int behaves as in the synchronous path.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // The deserialization and cast rules match the synchronous twin: null passes through,
            // and a mismatched type throws.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentParentAssociation> GetStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null)
        {
             // Forwards all sixteen optional filters in declaration order; since all are optional,
             // positional callers must keep to this order.
             ApiResponse<List<RalvoBexStudentParentAssociation>> localVarResponse = GetStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, parentUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null)
        {
            // The collection root, shared with the create operation, but sent here as GET.
            var path_ = "/ralvobex/studentParentAssociations";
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

            // The paging and change-version filters come first; the field filters that follow use
            // the same null-means-omit rule.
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
            // String filters are skipped only when null, so an empty string is still passed to
            // ParameterToKeyValuePairs and can reach the query.
            if (parentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            // contactPriority is an int?, so a priority of 0 is sent; only null leaves it out.
            if (contactPriority != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            // Bool filters such as emergencyContactStatus send false as well as true; null is the
            // only way to leave them out.
            if (emergencyContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            // Here id is an optional query filter on the list, unlike the by-id methods where it
            // fills the {id} path segment and is required.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // The snapshot identifier is again a header; every other filter in this method goes to
            // the query string.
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
                // The operation name passed to the factory is the list operation, even when an id
                // filter narrows the result to one item.
                Exception exception = ExceptionFactory("GetStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // A list result: the JSON body is deserialized as a List of the model, and an empty
            // array from the server gives an empty list, not null.
            return new ApiResponse<List<RalvoBexStudentParentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentParentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentParentAssociation>)));
        }

        /// <summary>
        /// GetStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null)
        {
             // Awaits the async twin and returns only Data; status and headers stay in the
             // discarded ApiResponse.
             ApiResponse<List<RalvoBexStudentParentAssociation>> localVarResponse = await GetStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, parentUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null)
        {
            // Rebuilt for every call, like the synchronous version; the same filters map to the
            // same query keys.
            var path_ = "/ralvobex/studentParentAssociations";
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

            // The query order and null rules match the synchronous list call, so both produce the
            // same URL for the same arguments.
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
            if (parentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            if (contactPriority != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            if (emergencyContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            // The id filter goes into the query here too, never into the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // Snapshot-Identifier is added with Add, so a clash with DefaultHeader throws before
            // any request is sent.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Everything after the await runs once the HTTP exchange has finished, so exceptions
            // from here on surface through the task.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast and null rules match the synchronous list method.
            return new ApiResponse<List<RalvoBexStudentParentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentParentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentParentAssociation>)));
        }

        /// <summary>
        /// GetStudentParentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentParentAssociation GetStudentParentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns the single deserialized object; with the default factory's decision unknown
             // here, a caller wanting the status code should use the WithHttpInfo variant.
             ApiResponse<RalvoBexStudentParentAssociation> localVarResponse = GetStudentParentAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentParentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->GetStudentParentAssociationsById");

            // Requires id, which the guard above enforces with a locally made ApiException whose
            // code is 400; no request is sent in that case.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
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

            // Fills the "id" path key that matches the {id} token in the template.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when supplied. Whatever the server returns for a
            // matching tag goes through the same factory and deserialization as any other
            // response.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional headers use Add and fail on a duplicate key from DefaultHeader in
            // the same way.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is the only part of the response that is not filtered through
            // deserialization.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name as in the async twin lets one factory treat both alike.
                Exception exception = ExceptionFactory("GetStudentParentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A single object rather than a list is deserialized, so the body is expected to be
            // one JSON object.
            return new ApiResponse<RalvoBexStudentParentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentParentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentParentAssociation)));
        }

        /// <summary>
        /// GetStudentParentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async twin; a missing id shows up as a faulted task rather than an
             // immediate throw.
             ApiResponse<RalvoBexStudentParentAssociation> localVarResponse = await GetStudentParentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentParentAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->GetStudentParentAssociationsById");

            // The guard before this line runs inside the async method, so its ApiException is
            // delivered through the returned Task.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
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

            // Path, If-None-Match and Snapshot-Identifier are filled in the same order as the
            // synchronous method, so the two build the same request.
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
            // Produced after the awaited CallApiAsync; the cast is the same HttpStatusCode-to-int
            // conversion.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentParentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The rules for deserializing and casting a single object match the synchronous twin.
            return new ApiResponse<RalvoBexStudentParentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentParentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentParentAssociation)));
        }

        /// <summary>
        /// KeyChangesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentParentAssociationKeyChange> KeyChangesStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Forwards the six paging, change-version and snapshot arguments unchanged and
             // returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> localVarResponse = KeyChangesStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // A fixed keyChanges segment; it takes the same parameters as the deletions call but
            // yields a different element type.
            var path_ = "/ralvobex/studentParentAssociations/keyChanges";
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

            // Paging and change-version pairs are appended in the same order as in the deletions
            // call; a value of 0 is sent, null is not.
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
            // The snapshot identifier is a header here as well, subject to the same duplicate-key
            // rule.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the ApiResponse so callers of the WithHttpInfo variant can see the code.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets this operation's own name, distinct from the deletions call
                // despite the identical parameters.
                Exception exception = ExceptionFactory("KeyChangesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records; a null body result passes the cast as
            // null.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Asynchronous wrapper; any exception from the twin is rethrown at this await.
             ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> localVarResponse = await KeyChangesStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentParentAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>> KeyChangesStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Must match the synchronous keyChanges path literal.
            var path_ = "/ralvobex/studentParentAssociations/keyChanges";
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

            // The query is built in the same order and with the same null rules as the synchronous
            // keyChanges method.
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
            // Read after the await, as in the other async methods.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast rules match the synchronous keyChanges method.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentParentAssociation (RalvoBexStudentParentAssociation studentParentAssociation)
        {
             // No result is returned; a caller of this overload learns of failure only through
             // exceptions.
             PostStudentParentAssociationWithHttpInfo(studentParentAssociation);
        }

        /// <summary>
        /// PostStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentParentAssociationWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation)
        {
            // verify the required parameter 'studentParentAssociation' is set
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PostStudentParentAssociation");

            // The collection root; a create sends no id, so pathParams_ stays empty.
            var path_ = "/ralvobex/studentParentAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The chosen Content-Type describes the serialized model body sent below.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A non-null model that is not a byte array goes through ApiClient.Serialize, and that
            // result is what CallApi sends as the body.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody_ = studentParentAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is kept because a create returns no typed data; it and the headers
            // are all the caller gets back.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Any failure mapping for creates is up to the factory and this name.
                Exception exception = ExceptionFactory("PostStudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; any information the server sends back about the created item is
            // available only through the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentParentAssociationAsync (RalvoBexStudentParentAssociation studentParentAssociation)
        {
             // Awaits the async twin; a null model becomes a faulted task.
             await PostStudentParentAssociationAsyncWithHttpInfo(studentParentAssociation);
        }

        /// <summary>
        /// PostStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentParentAssociationAsyncWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation)
        {
            // verify the required parameter 'studentParentAssociation' is set
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PostStudentParentAssociation");

            // Same route and method as the synchronous create; both literals must be kept in step.
            var path_ = "/ralvobex/studentParentAssociations";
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

            // Serialization happens before the await, so a failure inside Serialize faults the
            // returned task before any request is made.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody_ = studentParentAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited send completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // As with the synchronous create, only the status code and headers carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentParentAssociation (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null)
        {
             // Forwards id, model and the optional If-Match value; the two required arguments are
             // checked in the twin.
             PutStudentParentAssociationWithHttpInfo(id, studentParentAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentParentAssociationWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->PutStudentParentAssociation");

            // verify the required parameter 'studentParentAssociation' is set
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PutStudentParentAssociation");

            // Both guards above must pass: a null id is rejected first, then a null model, and
            // each throws before any request is built.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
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

            // The id goes into the path; nothing here compares it with any id held inside the
            // model body.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized just as for the create call, but it is sent with PUT to the
            // id-specific path.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody_ = studentParentAssociation; // byte array
            // If-Match is optional; leaving it null sends the update without that precondition
            // header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Like the create call, an update returns no data, so the status code is the main
            // result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies updates apart from creates.
                Exception exception = ExceptionFactory("PutStudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; only the status code and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentParentAssociationAsync (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null)
        {
             // Awaits the async twin; both argument guards surface through this await.
             await PutStudentParentAssociationAsyncWithHttpInfo(id, studentParentAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentParentAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentParentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->PutStudentParentAssociation");

            // verify the required parameter 'studentParentAssociation' is set
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PutStudentParentAssociation");

            // The two guards above throw inside an async method, so their ApiException appears on
            // the returned Task.
            var path_ = "/ralvobex/studentParentAssociations/{id}";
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

            // Path, body and If-Match are filled in the same order as in the synchronous update.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialize runs before the await, so a failure here faults the task without sending
            // anything.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody_ = studentParentAssociation; // byte array
            // Added with Add, so an If-Match key already present in DefaultHeader throws.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited CallApiAsync returns.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // The result is the same as the synchronous update: a null Data, a status code and the
            // flattened headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
