/*
 * Calls the REST endpoints under /ne/studentEarlyLearningProgramAssociations to delete, read or
 * replace one record by id, list or partition records by filter, read the deletes and keyChanges
 * feeds, and create records. Each operation has a synchronous and an asynchronous WithHttpInfo
 * method that builds and sends the request and returns status, headers and typed data, plus thin
 * wrappers that return only the data. Each builder checks required arguments, copies
 * Configuration.DefaultHeader, adds non-null path, query and header values and a bearer token,
 * sends through Configuration.ApiClient, then lets ExceptionFactory turn the response into an
 * exception. Configuration and ExceptionFactory are read on every call, so replacing either
 * affects all later requests.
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
    public partial class StudentEarlyLearningProgramAssociationsApi : IStudentEarlyLearningProgramAssociationsApi
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its initializer returns null for every response,
        /// which the request builders treat as success. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory. The setter can replace it again, including with
        /// null, and a null value makes every call skip the error check entirely.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEarlyLearningProgramAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentEarlyLearningProgramAssociationsApi(String basePath)
        {
            // Builds a new Configuration object and sets its BasePath from the argument. The
            // request builders later read AccessToken, DefaultHeader and ApiClient from this same
            // object, so any token or default header must be set on this instance's Configuration.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned only after Configuration is set, so error handling starts the same way
            // whichever constructor runs, and the null-returning initializer on the field is
            // replaced.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEarlyLearningProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentEarlyLearningProgramAssociationsApi(Configuration configuration = null)
        {
            // A null argument selects the object returned by Configuration.Default. That includes
            // a call with no arguments, because null is the default value. A non-null argument is
            // kept by reference, so later changes the caller makes to that object, such as a new
            // AccessToken or extra DefaultHeader entries, are seen by every request this instance
            // sends.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // As in the other constructor, the exception hook starts as
            // Configuration.DefaultExceptionFactory whatever configuration was passed in.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the base URL from the RestSharp client held by Configuration.ApiClient, not
            // from the string given to a constructor, and returns the Uri's ToString form. It
            // throws NullReferenceException if ApiClient, RestClient or BaseUrl is null.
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
            // Every request builder reads this property twice per call, once for the null test and
            // once to invoke it. The multicast check below therefore runs on each API call, not
            // once when the delegate is assigned.
            get
            {
                // GetInvocationList returns one entry per target for a delegate combined from
                // several, for example with += or Delegate.Combine. Invoking such a delegate would
                // yield only the last target's exception, so any length above 1 is refused.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Because the check lives in the getter, assigning a multicast delegate
                    // succeeds without complaint. The failure surfaces on the next API call as
                    // InvalidOperationException, not as an ApiException.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is returned as is. Callers test for it and then skip the response check
                // altogether.
                return _exceptionFactory;
            }
            // The setter does no validation. Null is accepted and turns off the response check,
            // and a multicast value is only detected when the property is next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentEarlyLearningProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentEarlyLearningProgramAssociationById (string id, string ifMatch = null)
        {
             // Drops the ApiResponse from the WithHttpInfo variant, which carries no data for a
             // DELETE. Failures still reach the caller, because they are thrown inside that
             // method.
             DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentEarlyLearningProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->DeleteStudentEarlyLearningProgramAssociationById");

            // The {id} token in this template corresponds to the "id" key added to pathParams_
            // below, so the two names must stay identical.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
            // Each request builder creates its own parameter collections as locals. Nothing from
            // one call carries over into the next, and concurrent calls on the same instance do
            // not share these objects.
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so one name can appear more than once if
            // ParameterToKeyValuePairs returns several pairs. This DELETE adds no query values.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The Dictionary copy constructor copies the current DefaultHeader entries, so the
            // per-call Accept, If-Match and Authorization entries added below never change
            // Configuration.DefaultHeader itself. A null DefaultHeader makes this constructor
            // throw ArgumentNullException. The copy uses the default, case-sensitive string
            // comparer.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty in every operation of this class. They are
            // still built because CallApi takes them as positional arguments.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE sends no body, so postBody_ stays null all the way to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A Content-Type is chosen even though this request has no body. Whatever
            // SelectHeaderContentType returns goes to CallApi as its own argument rather than into
            // headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Picks from the listed media types. When it returns null, no Accept entry is added
            // and the request carries whatever DefaultHeader supplied.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Uses Dictionary.Add, so a DefaultHeader entry named exactly "Accept" makes this line
            // throw ArgumentException. The Authorization line below uses the indexer instead, so
            // there a default entry is overwritten.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is converted with ParameterToString and stored under "id" to match the {id}
            // token in path_. An empty string passes the null check above and is still placed in
            // the path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies a value. In HTTP, If-Match makes the server act
            // only if the resource's current ETag matches, so passing a previously read ETag makes
            // the delete conditional. Add throws ArgumentException if DefaultHeader already holds
            // an If-Match entry.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // HttpStatusCode values are the numeric HTTP codes, so the cast gives, for example,
            // 204 for NoContent or 404 for NotFound. This number is only reported in the result;
            // the method itself never branches on it.
            int statusCode = (int) response.StatusCode;

            // The property getter runs here, after the HTTP request has already gone out. A
            // multicast factory therefore throws InvalidOperationException only once the delete
            // has been sent.
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and the whole response. It alone decides
                // whether the call failed, because this method never compares statusCode against
                // anything.
                Exception exception = ExceptionFactory("DeleteStudentEarlyLearningProgramAssociationById", response);
                // A null result means the response is accepted and the method builds its return
                // value. Any non-null exception is thrown unchanged.
                if (exception != null) throw exception;
            }

            // Response headers are copied into a dictionary keyed by Name. ToDictionary throws
            // ArgumentException if two headers share a name. Data is null because this DELETE
            // declares no response model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentEarlyLearningProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentEarlyLearningProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the async WithHttpInfo variant and drops its result. Exceptions, including
             // the ApiException for a null id, surface when the returned Task is awaited, not when
             // the method is called.
             await DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentEarlyLearningProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->DeleteStudentEarlyLearningProgramAssociationById");

            // Builds the same request as the synchronous DELETE, and the two share no helper. A
            // change to the path, headers or checks in one must be repeated in the other.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The default headers are copied before the first await. Changes to DefaultHeader made
            // while this request is in flight do not affect it.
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
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // CallApiAsync's result is cast to IRestResponse. Any other type raises
            // InvalidCastException after the request has already completed.
            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the await. A factory assigned while the request was
            // in flight is the one that judges this response.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous path, so a factory cannot tell
                // whether the sync or async method made the call.
                Exception exception = ExceptionFactory("DeleteStudentEarlyLearningProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // The result is built exactly as in the synchronous DELETE: numeric status, a header
            // dictionary that fails on duplicate names, and no data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete> DeletesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data. If the caller needs the status code or any response header, the
             // WithHttpInfo variant must be called instead.
             ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> localVarResponse = DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Despite the "deletes" segment, this path is sent with Method.GET below and returns a
            // list of tracked delete entries. No argument is required, so no check comes before
            // the setup.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/deletes";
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

            // Each value is added only when non-null, so null leaves the parameter out of the
            // query, while a supplied 0 is still sent. For example, offset 0 with limit 25 adds
            // pairs for both offset and limit, in that order.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // No range check on limit here. A negative or very large value reaches the server
            // unchanged, and the server decides what to do with it.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent: either, both or neither may
            // be sent. Nothing here checks their order, so a minimum of 500 and a maximum of 100
            // go out as given.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent and only null omits the
            // parameter.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the filters, useSnapshot travels as a Use-Snapshot header converted by
            // ParameterToString. Because Add is used, a DefaultHeader entry of the same name makes
            // this throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Only the numeric status is kept. The full IRestResponse, including its raw content,
            // goes only to ExceptionFactory and Deserialize.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name identifies the deletes feed to the factory. It must be kept
                // in step with the async twin if either is renamed.
                Exception exception = ExceptionFactory("DeletesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a list of tracked delete entries, and its result is cast to
            // that type. A result of any other type raises InvalidCastException, while a null
            // result becomes null Data.
            return new ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async builder and returns only its Data. Status code and headers are
             // dropped, as in the synchronous wrapper.
             ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> localVarResponse = await DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>> DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same GET on the deletes path as the synchronous builder, with identical parameters;
            // only the send step is awaited.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/deletes";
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

            // The same null-skipping rules apply as in the synchronous version, in the same order,
            // so both variants produce the same query for the same arguments.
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
            // Use-Snapshot is again a header added with Add, so it can throw on a duplicate
            // default header before any request is sent.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is taken after the await completes, so it reflects the finished response,
            // never a pending one.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous deletes call.
                Exception exception = ExceptionFactory("DeletesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized and cast exactly as in the synchronous deletes builder.
            return new ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // All 19 arguments are passed by position in the same order as the WithHttpInfo
             // signature. Several neighbours share a type, such as programName and
             // programTypeDescriptor, or beginDate and endDate, so reordering one signature
             // without the other would shift values silently without a compile error.
             ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = GetStudentEarlyLearningProgramAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // The same collection path that PostStudentEarlyLearningProgramAssociation uses.
            // Method.GET below makes this a filtered list read rather than a create.
            var path_ = "/ne/studentEarlyLearningProgramAssociations";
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

            // offset and limit, and pageToken and pageSize, are both accepted as query values.
            // This builder sends whatever combination it is given and does not reject mixing the
            // two paging styles.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string is non-null and is still sent. Only null
            // leaves it out.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is added like any other filter, with no range check.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are sent as given; nothing here compares them with each
            // other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as a value; only null omits totalCount.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate and endDate are DateTime? values converted by ParameterToKeyValuePairs.
            // Their text format and time-zone handling are decided there, not here.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // educationOrganizationId and programEducationOrganizationId are separate long
            // filters, and either can be sent without the other.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // The string filters that follow (programName, the descriptors and studentUniqueId)
            // are passed through ParameterToKeyValuePairs unchanged. Any escaping happens there or
            // in CallApi.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (earlyLearningSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter, not a path segment as in the ById methods. A
            // null id drops it, and the request lists records without that filter.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // A nullable bool: false is sent as a filter value, and only null leaves the parameter
            // out.
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // As elsewhere, Use-Snapshot goes in the headers, not the query, and is added with
            // Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is recorded but only returned; the list is deserialized whatever
            // its value, unless the factory throws first.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this name and the raw response before any deserialization, so
                // an error body is never parsed as a list when the factory throws.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of association models and cast. An empty or
            // null Deserialize result becomes the Data value as is.
            return new ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // The 19 arguments pass to the async builder in signature order, so the same caution
             // about same-typed neighbours applies here as in the synchronous wrapper.
             ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> localVarResponse = await GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous list builder step by step. The two must be edited together,
            // since each repeats the full parameter list.
            var path_ = "/ne/studentEarlyLearningProgramAssociations";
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

            // Query pairs are appended in the same order as in the synchronous builder, so the
            // resulting query strings match between the two.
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
            if (earlyLearningSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is header-based here too, and a duplicate default entry throws before
            // the await.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read only after CallApiAsync has finished.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous list call.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The typed list and header dictionary are built exactly as in the synchronous
            // version.
            return new ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeStudentEarlyLearningProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeStudentEarlyLearningProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized model. When Deserialize yields null, the caller
             // receives null rather than an exception.
             ApiResponse<NeStudentEarlyLearningProgramAssociation> localVarResponse = GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->GetStudentEarlyLearningProgramAssociationsById");

            // Reached only with a non-null id. A null id has already thrown ApiException with 400
            // without contacting the server, so that 400 is produced locally, not by the server.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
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

            // The id goes into the {id} token of the path through ParameterToString. An empty
            // string passes the null check and still produces a path ending in a slash.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server, under HTTP conditional-request rules, to reply 304
            // Not Modified when the resource's ETag still matches. How such a reply is handled
            // depends on ExceptionFactory and Deserialize, since this code treats it like any
            // other status.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added after If-None-Match. Both use Add, so either throws
            // ArgumentException when DefaultHeader already has that name.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the caller; a 304 and a 200 are told apart only by
            // this value.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the response before deserialization and can throw for any
                // status it chooses.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single association model and cast. A null result
            // passes through as null Data.
            return new ApiResponse<NeStudentEarlyLearningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeStudentEarlyLearningProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(NeStudentEarlyLearningProgramAssociation)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the async ById builder and returns only its model. The null-id ApiException
             // surfaces when the Task is awaited.
             ApiResponse<NeStudentEarlyLearningProgramAssociation> localVarResponse = await GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->GetStudentEarlyLearningProgramAssociationsById");

            // Same GET on the {id} path as the synchronous builder. The id check above again
            // throws before any request is made.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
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

            // The path value is filled the same way as in the synchronous ById builder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is optional and added only when supplied, as in the synchronous
            // version.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot header, added with Add, so it can throw before the await on a duplicate
            // default header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is taken from the completed asynchronous response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name is shared with the synchronous ById call, so a factory cannot tell the
                // two apart.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast exactly as in the synchronous ById builder.
            return new ApiResponse<NeStudentEarlyLearningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeStudentEarlyLearningProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(NeStudentEarlyLearningProgramAssociation)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetStudentEarlyLearningProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Fifteen arguments are forwarded by position. As with the list call, several
             // same-typed neighbours would silently swap if the two signatures fell out of step.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentEarlyLearningProgramAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetStudentEarlyLearningProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // The partitions path takes the list filters but no offset, limit, pageToken or
            // pageSize. It takes a number instead, and its result is a single InlineResponse200
            // rather than a list.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/partitions";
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

            // number is sent only when non-null, with no range check, so 0 or a negative value
            // reaches the server unchanged.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds behave as in the other GETs: sent only when non-null,
            // never compared with each other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Date filters are converted by ParameterToKeyValuePairs, as in the list call, so both
            // calls format dates the same way.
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
            if (earlyLearningSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // id is again a query filter here, not a path value, and null simply omits it.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // false is sent; only null leaves servedOutsideOfRegularSession out.
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is added as a header with Add, so a duplicate default entry throws
            // ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is only carried into the result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the partitions response under this operation name.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for InlineResponse200 and its result is cast. Any other
            // returned type raises InvalidCastException.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentEarlyLearningProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Awaits the async partitions builder and returns only Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentEarlyLearningProgramAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyLearningSettingDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEarlyLearningProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEarlyLearningProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Same partitions GET as the synchronous builder, so the two must change together.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/partitions";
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

            // The same null-skipping and ordering rules as the synchronous partitions builder.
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
            if (earlyLearningSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyLearningSettingDescriptor", earlyLearningSettingDescriptor)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Header-based snapshot flag, added before the await, as in every other GET here.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status from the finished asynchronous response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the synchronous partitions call.
                Exception exception = ExceptionFactory("GetStudentEarlyLearningProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized into InlineResponse200 and cast, as in the synchronous version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange> KeyChangesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the key-change list; status and headers need the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentEarlyLearningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A GET on the keyChanges path. It takes the same six optional arguments as the
            // deletes feed but returns a list of tracked key-change entries.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/keyChanges";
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

            // Paging and change-version values are added only when non-null. For example, passing
            // only minChangeVersion 10 sends that one query value and nothing for offset or limit.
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
            // Use-Snapshot header, added with Add, as in the deletes feed.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is only carried into the result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name distinguishes this feed from the deletes feed, whose query
                // parameters are identical.
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of tracked key-change entries and cast. A mismatched result
            // type raises InvalidCastException.
            return new ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async key-change builder and returns its Data.
             ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentEarlyLearningProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>> KeyChangesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous key-change builder.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/keyChanges";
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
            // Use-Snapshot is again a header, not a query value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after the await.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name matches the synchronous key-change call.
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyLearningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Built the same way as the synchronous key-change result.
            return new ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentEarlyLearningProgramAssociation (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
             // Drops the ApiResponse. Anything the server reports in response headers after a
             // create is only available through the WithHttpInfo variant.
             PostStudentEarlyLearningProgramAssociationWithHttpInfo(studentEarlyLearningProgramAssociation);
        }

        /// <summary>
        /// PostStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentEarlyLearningProgramAssociationWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PostStudentEarlyLearningProgramAssociation");

            // The same path as the list GET; Method.POST below makes it a create. The model check
            // above has already thrown ApiException with 400 if the body was null.
            var path_ = "/ne/studentEarlyLearningProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced below with the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Unlike the GETs and the DELETE, this request carries a body, so the selected
            // Content-Type describes what Serialize produced.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is turned into the request body by ApiClient.Serialize, and whatever that
            // returns is handed to CallApi as postBody_.
            if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentEarlyLearningProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is the only direct sign of the outcome returned to the caller,
            // since Data is always null here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides from the raw response whether the create failed. A null
                // result lets the method return normally.
                Exception exception = ExceptionFactory("PostStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No response model is declared for a create, so Data is null. The status code and
            // header dictionary are all the caller gets.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentEarlyLearningProgramAssociationAsync (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
             // Awaits the async create builder. The null-model ApiException surfaces when the Task
             // is awaited.
             await PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(studentEarlyLearningProgramAssociation);
        }

        /// <summary>
        /// PostStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation)
        {
            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PostStudentEarlyLearningProgramAssociation");

            // Same POST as the synchronous builder. The two share no helper, so changes must be
            // made in both.
            var path_ = "/ne/studentEarlyLearningProgramAssociations";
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

            // Serialized the same way as in the synchronous create.
            if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentEarlyLearningProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read from the completed asynchronous response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the synchronous create.
                Exception exception = ExceptionFactory("PostStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous create, Data is null and only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentEarlyLearningProgramAssociation (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
             // Drops the ApiResponse. Arguments pass by position in the order id, model, ifMatch.
             PutStudentEarlyLearningProgramAssociationWithHttpInfo(id, studentEarlyLearningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentEarlyLearningProgramAssociationWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            // Both required arguments were checked above, in order: id first, then the model. A
            // call with both null therefore reports only the missing id.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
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

            // Only the path id comes from the id argument. The model is serialized as given, and
            // nothing here compares it with the path id.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model becomes the body through ApiClient.Serialize, as in the create call.
            if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentEarlyLearningProgramAssociation; // byte array
            // If-Match is optional. When set, under HTTP conditional-request rules the server
            // should apply the replacement only if the resource's current ETag matches, which
            // guards against overwriting a change made since the record was read.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is returned to the caller, since a PUT here yields no data.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is consulted after the PUT has been sent. Any exception it returns
                // describes a request that has already reached the server.
                Exception exception = ExceptionFactory("PutStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null for a replace. Status and headers are the only information returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentEarlyLearningProgramAssociationAsync (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
             // Awaits the async replace builder. The null-argument exceptions surface when the
             // Task is awaited.
             await PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(id, studentEarlyLearningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentEarlyLearningProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            // verify the required parameter 'studentEarlyLearningProgramAssociation' is set
            if (studentEarlyLearningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyLearningProgramAssociation' when calling StudentEarlyLearningProgramAssociationsApi->PutStudentEarlyLearningProgramAssociation");

            // Same PUT as the synchronous builder, with the same id-then-model check order.
            var path_ = "/ne/studentEarlyLearningProgramAssociations/{id}";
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

            // The path id is filled exactly as in the synchronous replace.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Model serialization matches the synchronous replace.
            if (studentEarlyLearningProgramAssociation != null && studentEarlyLearningProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEarlyLearningProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentEarlyLearningProgramAssociation; // byte array
            // If-Match is added only when supplied, as in the synchronous replace.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is read after CallApiAsync completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the synchronous replace.
                Exception exception = ExceptionFactory("PutStudentEarlyLearningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, as in the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
