/*
 * Turns calls on the contact resource into HTTP requests under /ralvobex/contacts and returns
 * typed results. Each operation comes in four forms: a plain call and an async call that return
 * only the response Data, each delegating to a WithHttpInfo method that does the work. A
 * WithHttpInfo method checks its required arguments and fills fresh path, query, header and body
 * values. It then adds a bearer token from Configuration, sends through Configuration.ApiClient,
 * and lets ExceptionFactory turn the response into an exception. Otherwise it wraps status,
 * headers and deserialized body in an ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using InlineResponse200 = MelbeLix.Sdk.Models.Resources.InlineResponse200;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class ContactsApi : IContactsApi
    {
        /// <summary>
        /// Starts as a delegate that returns null for every response, which on its own would never
        /// raise an exception. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before any request can be made, so this default
        /// only matters if a caller later assigns it back.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ContactsApi(String basePath)
        {
            // Builds a Configuration owned by this instance alone, holding only the given base
            // path. AccessToken, DefaultHeader and ApiClient keep whatever values Configuration's
            // own initialisation gives them, so a caller must set a token on this object before
            // calling an endpoint that needs one.
            this.Configuration = new Configuration { BasePath = basePath };

            // From here on each response is passed to Configuration.DefaultExceptionFactory, and
            // whatever it returns decides whether an endpoint method throws or returns normally.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ContactsApi(Configuration configuration = null)
        {
            // A null argument, which includes calling this constructor with no arguments, falls
            // back to Configuration.Default. The instance then keeps the object that member
            // returns rather than building its own, so AccessToken, DefaultHeader and ApiClient
            // are read from that object on every request.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Set after Configuration in the same way as the string constructor. A caller can
            // replace it through the ExceptionFactory property at any later time, and each
            // endpoint call reads the current value.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL held by the RestClient inside Configuration.ApiClient rather than any
            // property of Configuration itself, so the result reflects whatever that client was
            // built with; ToString yields the full URI text, for example including the scheme.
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
            // Each endpoint method reads this property twice per call, once for its null test and
            // once to invoke it. Both reads happen after the HTTP request has returned, so the
            // multicast check below can throw only after the request has already reached the
            // server.
            get
            {
                // A delegate built by combining handlers, for example a + b, has two entries in
                // GetInvocationList and is refused here. Invoking a multicast delegate yields only
                // the last handler's return value, so the endpoint methods could not see an
                // exception produced by an earlier handler. A single-target delegate has a list of
                // length one and passes.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The setter stores a multicast value without complaint; the failure appears
                    // on the next read, which happens inside an endpoint method after its request
                    // has been sent.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null passes through unchanged. Endpoint methods test for null and then skip
                // exception handling entirely, returning every response whatever its status code.
                return _exceptionFactory;
            }
            // Stores any value, null and multicast delegates included; validation is deferred to
            // the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteContactById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteContactById (string id, string ifMatch = null)
        {
             // Runs the request and drops the ApiResponse, so success is only the absence of an
             // exception; callers that need the status code or response headers use the
             // WithHttpInfo form instead.
             DeleteContactByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteContactById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteContactByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->DeleteContactById");

            // The {id} placeholder pairs with the id entry added to pathParams_ below; the key
            // name must match the placeholder exactly. The path is relative and goes to CallApi
            // together with pathParams_.
            var path_ = "/ralvobex/contacts/{id}";
            // Every collection is created fresh on each call, so calls on one instance share none
            // of this request state; only Configuration and ExceptionFactory are read from the
            // instance.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary lets this call add headers without
            // altering the configured defaults. It also means Add throws ArgumentException below
            // if DefaultHeader already holds an entry under the exact key Accept or If-Match.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // A DELETE here sends no form fields; the empty dictionary is still needed because
            // CallApi takes every collection positionally.
            var formParams_ = new Dictionary<String, String>();
            // No files are uploaded by this operation, so this stays empty; it is passed only to
            // fill its slot in the CallApi argument list.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Stays null because a DELETE carries no request body in this operation.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // SelectHeaderContentType picks from the single listed media type. Its result goes to
            // CallApi as its own argument rather than into headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // SelectHeaderAccept may return null; in that case this method adds no Accept header
            // and leaves any Accept value copied from DefaultHeader in place.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Uses Add rather than the indexer, so a key already copied from DefaultHeader under
            // the same name raises ArgumentException instead of being replaced.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString produces the text placed in the {id} slot. Path parameters are
            // looked up by key, so renaming either side alone would leave the placeholder
            // unfilled.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when supplied. Under HTTP rules a server that honours If-Match performs
            // the delete only when the tag matches the resource's current version, which lets a
            // caller avoid deleting a contact changed since it was read.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The request has been sent by now. Authorization was set with the indexer, so a
            // non-empty AccessToken produced Bearer plus the token and replaced any Authorization
            // copied from DefaultHeader. A null or empty token left DefaultHeader's value
            // untouched. StatusCode is an enum cast to its number, for example 204.
            int statusCode = (int) response.StatusCode;

            // When ExceptionFactory is null this block is skipped, and a 404 or 500 response is
            // returned as an ApiResponse just like a success.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can label its exception. The async
                // variant passes the same name, so a factory cannot tell which of the two forms
                // made the call.
                Exception exception = ExceptionFactory("DeleteContactById", response);
                // A null result means the factory accepted the response; any other value is thrown
                // as is, ending the call before an ApiResponse is built.
                if (exception != null) throw exception;
            }

            // Response headers are copied into a dictionary keyed by name, with each value turned
            // into text. ToDictionary throws ArgumentException if two headers share one name. Data
            // stays null because this method never reads the response body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteContactById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteContactByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo call and drops its ApiResponse, so the returned Task only
             // reports completion or carries the exception thrown inside.
             await DeleteContactByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteContactById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContactByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->DeleteContactById");

            // Same path template as the synchronous delete; the request built here differs from
            // DeleteContactByIdWithHttpInfo only in being sent through CallApiAsync and awaited.
            var path_ = "/ralvobex/contacts/{id}";
            // Fresh per call, like every collection in this method, so overlapping async calls on
            // one instance do not touch each other's request state.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copied DefaultHeader is the starting point; the same ArgumentException applies
            // if it already contains Accept or If-Match.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file collections stay empty for this DELETE and exist only to fill
            // CallApiAsync's positional arguments.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is attached to the delete, so this remains null throughout.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content type is chosen from the single listed value and handed to CallApiAsync
            // directly.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // A null choice leaves this request without an Accept header from this method.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The key id must match the {id} placeholder in path_; ParameterToString supplies its
            // text.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added with Add, so a value copied from DefaultHeader under the same key
            // would throw rather than be overwritten.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after the awaited call completes. Any exception CallApiAsync raises
            // propagates out of this method unchanged, before ExceptionFactory sees anything.
            int statusCode = (int) response.StatusCode;

            // Two reads of the ExceptionFactory getter happen here, so a multicast delegate
            // assigned meanwhile throws InvalidOperationException at this point.
            if (ExceptionFactory != null)
            {
                // The name matches the synchronous form, so one factory serves both.
                Exception exception = ExceptionFactory("DeleteContactById", response);
                // Throwing here faults the returned Task, which DeleteContactByIdAsync then
                // rethrows when awaited.
                if (exception != null) throw exception;
            }

            // Data is null just as in the synchronous delete; only the status and the header
            // dictionary reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexContactDelete> DeletesContacts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards all six arguments in declaration order; the two parameter lists must stay
             // aligned if one of them changes.
             ApiResponse<List<TrackedChangesRalvoBexContactDelete>> localVarResponse = DeletesContactsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns Data alone. Status and headers are dropped, and a null Data from
             // Deserialize is passed straight to the caller.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexContactDelete>> DeletesContactsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholders, so pathParams_ stays empty for this request.
            var path_ = "/ralvobex/contacts/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Starts from a copy of DefaultHeader; Use-Snapshot and Accept are added later with
            // Add and throw on a duplicate key.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET here sends its filters in the query string, so the body stays null.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is computed even though this GET sends no body; CallApi still
            // receives it as an argument.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is chosen from the one listed value and omitted when the selection returns
            // null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional value is added only when non-null, in this fixed order whatever order
            // the caller named them. Example: offset 0 and limit 50 add pairs for offset, then
            // limit. Offset 0 is still sent, because only null is skipped.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is forwarded as given; no range is enforced here, so 0 or a negative number
            // reaches the server unchanged.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently. Either may appear
            // alone, and nothing here checks that the lower bound does not exceed the upper.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Forwarded as given, like minChangeVersion; a window such as 100 to 200 is sent as
            // two separate query pairs.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent for both true and false; only null leaves it out of the query.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the other flags, useSnapshot travels as the Use-Snapshot header, converted by
            // ParameterToString; it is added with Add, so a default header of that name throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The HTTP exchange is complete here; the numeric status is kept for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null ExceptionFactory means error responses go on to Deserialize like successful
            // ones.
            if (ExceptionFactory != null)
            {
                // The operation name passed identifies this listing of deletions to the factory.
                Exception exception = ExceptionFactory("DeletesContacts", response);
                // A non-null result aborts the call before the body is deserialized.
                if (exception != null) throw exception;
            }

            // Deserialize turns the body into a list. The direct cast throws InvalidCastException
            // if it returns some other type, and yields null if it returns null.
            return new ApiResponse<List<TrackedChangesRalvoBexContactDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContactDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContactDelete>)));
        }

        /// <summary>
        /// DeletesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContactDelete>> DeletesContactsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and returns just its Data, dropping status and
             // headers.
             ApiResponse<List<TrackedChangesRalvoBexContactDelete>> localVarResponse = await DeletesContactsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContactDelete>>> DeletesContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint as DeletesContactsWithHttpInfo; only the awaited send differs.
            var path_ = "/ralvobex/contacts/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader, so headers added for this call never leak into later
            // calls.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET; every filter goes into the query string or a header.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type goes to CallApiAsync even though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // A null selection leaves out the Accept header for this request.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Optional values are appended in this fixed order; a value of 0 counts as set and is
            // sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Forwarded without any range check.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Sent independently of maxChangeVersion; the pair is not checked for order.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent even when minChangeVersion is absent.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as well as true; only null is omitted.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header rather than a query value, and added with Add, so a same-named
            // default header throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited send; exceptions from CallApiAsync have already propagated
            // by this point.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null, letting any status through.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("DeletesContacts", response);
                // Throwing here faults the Task returned to DeletesContactsAsync.
                if (exception != null) throw exception;
            }

            // The result is cast straight to the list type; a mismatched type from Deserialize
            // raises InvalidCastException, while null passes through.
            return new ApiResponse<List<TrackedChangesRalvoBexContactDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContactDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContactDelete>)));
        }

        /// <summary>
        /// GetContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexContact> GetContacts (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
             // All twenty-four arguments are forwarded by position, so this call and the
             // WithHttpInfo signature must list them in the same order.
             ApiResponse<List<RalvoBexContact>> localVarResponse = GetContactsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, contactUniqueId, personId, sourceSystemDescriptor, highestCompletedLevelOfEducationDescriptor, sexDescriptor, firstName, genderIdentity, generationCodeSuffix, id, lastSurname, loginId, maidenName, middleName, personalTitlePrefix, preferredFirstName, preferredLastSurname, useSnapshot);
             // Only the deserialized list is returned; status and headers are discarded.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexContact>> GetContactsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
            // The collection path without an id; every filter goes into the query string.
            var path_ = "/ralvobex/contacts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A copy of DefaultHeader; Accept and Use-Snapshot are added to it with Add.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body here.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed and passed to CallApi even though this request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // No Accept header is added by this method when the selection returns null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // offset and limit form one paging scheme, pageToken and pageSize another; all four
            // are forwarded when set, and nothing here stops them being combined.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Forwarded as given; limit 0 is sent because only null is skipped.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Any non-null token is sent, an empty one included, since the test is for null only.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // No bounds are checked on pageSize before sending.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are sent independently and their order is not checked.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent whether or not minChangeVersion is present.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Both true and false are sent; null omits the pair.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // From here each string filter is sent when non-null. Example: setting only
            // lastSurname and personId produces pairs in code order, personId first and then
            // lastSurname.
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            // Added only when non-null; no format check is applied to the value.
            if (personId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            // A descriptor filter passed as plain text through ParameterToKeyValuePairs.
            if (sourceSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            // Forwarded as text when non-null.
            if (highestCompletedLevelOfEducationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            // Forwarded as text when non-null, like the other descriptor filters.
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Text filters are passed as given; no trimming or case change happens here.
            if (firstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            // Added only when non-null.
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // Added only when non-null.
            if (generationCodeSuffix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // Here id is only a query filter; GetContactsById puts the same name into the path
            // instead.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Added only when non-null, in fixed position after id.
            if (lastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            // Added only when non-null.
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            // Added only when non-null.
            if (maidenName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            // Added only when non-null.
            if (middleName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Added only when non-null.
            if (personalTitlePrefix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter
            // Added only when non-null.
            if (preferredFirstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredFirstName", preferredFirstName)); // query parameter
            // The last query filter; after it, the only remaining input is the snapshot header.
            if (preferredLastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredLastSurname", preferredLastSurname)); // query parameter
            // Sent as the Use-Snapshot header, not a query value; added with Add, so a default
            // header of that name throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The request has completed; the numeric status is kept for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Without an ExceptionFactory, error responses flow on into deserialization.
            if (ExceptionFactory != null)
            {
                // The name identifies the listing operation to the factory.
                Exception exception = ExceptionFactory("GetContacts", response);
                // Throwing here prevents the body from being deserialized.
                if (exception != null) throw exception;
            }

            // Deserialize builds the list from the body; a non-list result fails the cast with
            // InvalidCastException, and null passes through as null Data.
            return new ApiResponse<List<RalvoBexContact>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexContact>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContact>)));
        }

        /// <summary>
        /// GetContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexContact>> GetContactsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form with the arguments in declaration order and returns
             // only its Data.
             ApiResponse<List<RalvoBexContact>> localVarResponse = await GetContactsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, contactUniqueId, personId, sourceSystemDescriptor, highestCompletedLevelOfEducationDescriptor, sexDescriptor, firstName, genderIdentity, generationCodeSuffix, id, lastSurname, loginId, maidenName, middleName, personalTitlePrefix, preferredFirstName, preferredLastSurname, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContact>>> GetContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
            // Same request as GetContactsWithHttpInfo, sent through CallApiAsync.
            var path_ = "/ralvobex/contacts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader, so the header additions below stay local to this
            // request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though the body is null.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional filter below is appended in fixed code order, skipped only when null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Forwarded without range checks.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Sent for any non-null value, an empty one included.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // Forwarded without bounds checks.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Sent independently of the upper bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent independently of the lower bound.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as well as true.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters from here on are sent whenever they are non-null.
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            // Added only when non-null.
            if (personId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            // Added only when non-null.
            if (sourceSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            // Added only when non-null.
            if (highestCompletedLevelOfEducationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            // Added only when non-null.
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Forwarded as given, with no trimming.
            if (firstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            // Added only when non-null.
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // Added only when non-null.
            if (generationCodeSuffix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // A query filter here, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Added only when non-null.
            if (lastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            // Added only when non-null.
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            // Added only when non-null.
            if (maidenName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            // Added only when non-null.
            if (middleName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Added only when non-null.
            if (personalTitlePrefix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter
            // Added only when non-null.
            if (preferredFirstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredFirstName", preferredFirstName)); // query parameter
            // The final query filter.
            if (preferredLastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredLastSurname", preferredLastSurname)); // query parameter
            // Goes out as the Use-Snapshot header; a duplicate default header throws
            // ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after the awaited send succeeds; transport exceptions have already
            // propagated.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null, letting any status through.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous listing.
                Exception exception = ExceptionFactory("GetContacts", response);
                // Throwing here faults the Task that GetContactsAsync awaits.
                if (exception != null) throw exception;
            }

            // Same cast rules as the synchronous form: a mismatched type throws, and null passes
            // through.
            return new ApiResponse<List<RalvoBexContact>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexContact>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContact>)));
        }

        /// <summary>
        /// GetContactsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexContact GetContactsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns Data alone; the status and headers, which a caller would need to see a
             // conditional response, are dropped here.
             ApiResponse<RalvoBexContact> localVarResponse = GetContactsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContactsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexContact> GetContactsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->GetContactsById");

            // The {id} placeholder is filled from pathParams_, so the id goes into the path rather
            // than the query.
            var path_ = "/ralvobex/contacts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader; If-None-Match, Use-Snapshot and Accept are added
            // with Add and throw on a duplicate key.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET by id sends no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi even though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is omitted when the selection returns null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The key must equal the placeholder name in path_ for the id to land in the URL.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP rules a matching tag lets the server answer 304 Not Modified with no
            // body. What this method then returns depends on ExceptionFactory and on Deserialize
            // handling that empty response.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Sent as a header, like the other endpoints; only non-null values are added.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The request is finished; a 304 or 200 is kept here as its number.
            int statusCode = (int) response.StatusCode;

            // A null ExceptionFactory lets every status, including 404, go on to deserialization.
            if (ExceptionFactory != null)
            {
                // The name identifies the single-contact read to the factory.
                Exception exception = ExceptionFactory("GetContactsById", response);
                // Throwing here skips deserialization.
                if (exception != null) throw exception;
            }

            // The body is cast to a single contact; a mismatched result from Deserialize raises
            // InvalidCastException, while null becomes null Data.
            return new ApiResponse<RalvoBexContact>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexContact) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexContact)));
        }

        /// <summary>
        /// GetContactsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexContact> GetContactsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and returns only the contact, dropping status and
             // headers.
             ApiResponse<RalvoBexContact> localVarResponse = await GetContactsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContactsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexContact>> GetContactsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->GetContactsById");

            // Same path and placeholder as the synchronous read.
            var path_ = "/ralvobex/contacts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader; duplicates of the added headers throw.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync although unused by a bodiless request.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills the {id} placeholder through pathParams_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional-read tag, sent only when supplied.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot flag sent as a header when non-null.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited send; transport exceptions have already propagated.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous read, so one factory serves both.
                Exception exception = ExceptionFactory("GetContactsById", response);
                // Throwing here faults the Task that GetContactsByIdAsync awaits.
                if (exception != null) throw exception;
            }

            // Same cast behaviour as the synchronous read.
            return new ApiResponse<RalvoBexContact>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexContact) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexContact)));
        }

        /// <summary>
        /// GetContactsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetContactsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
             // Twenty arguments forwarded by position; this call and the WithHttpInfo signature
             // must keep the same order.
             ApiResponse<InlineResponse200> localVarResponse = GetContactsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, contactUniqueId, personId, sourceSystemDescriptor, highestCompletedLevelOfEducationDescriptor, sexDescriptor, firstName, genderIdentity, generationCodeSuffix, id, lastSurname, loginId, maidenName, middleName, personalTitlePrefix, preferredFirstName, preferredLastSurname, useSnapshot);
             // Returns only the deserialized partitions result, dropping status and headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContactsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetContactsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
            // Fixed path, so pathParams_ stays empty.
            var path_ = "/ralvobex/contacts/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader; Accept and Use-Snapshot are added with Add.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi although no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is omitted when the selection returns null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is a plain query value; no range check happens here, so 0 or a negative count
            // reaches the server unchanged.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are sent independently and not checked for order.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent even without a lower bound.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The string filters below match GetContacts but carry no paging values; each is sent
            // when non-null.
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            // Added only when non-null.
            if (personId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            // Added only when non-null.
            if (sourceSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            // Added only when non-null.
            if (highestCompletedLevelOfEducationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            // Added only when non-null.
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Forwarded as given.
            if (firstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            // Added only when non-null.
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // Added only when non-null.
            if (generationCodeSuffix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // A query filter, not a path value.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Added only when non-null.
            if (lastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            // Added only when non-null.
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            // Added only when non-null.
            if (maidenName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            // Added only when non-null.
            if (middleName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Added only when non-null.
            if (personalTitlePrefix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter
            // Added only when non-null.
            if (preferredFirstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredFirstName", preferredFirstName)); // query parameter
            // The last query filter for partitions.
            if (preferredLastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredLastSurname", preferredLastSurname)); // query parameter
            // Sent as the Use-Snapshot header; a same-named default header throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status of the completed request.
            int statusCode = (int) response.StatusCode;

            // Without a factory, error responses continue into deserialization.
            if (ExceptionFactory != null)
            {
                // Names the partitions operation for the factory.
                Exception exception = ExceptionFactory("GetContactsPartitions", response);
                // Throwing here skips deserialization.
                if (exception != null) throw exception;
            }

            // InlineResponse200 is the alias from the using directives, so the cast targets the
            // model type under that name; a mismatched result throws InvalidCastException.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetContactsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetContactsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and returns only its Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetContactsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, contactUniqueId, personId, sourceSystemDescriptor, highestCompletedLevelOfEducationDescriptor, sexDescriptor, firstName, genderIdentity, generationCodeSuffix, id, lastSurname, loginId, maidenName, middleName, personalTitlePrefix, preferredFirstName, preferredLastSurname, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetContactsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetContactsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null)
        {
            // Same endpoint as the synchronous partitions call, sent through CallApiAsync.
            var path_ = "/ralvobex/contacts/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Forwarded without range checks.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Sent independently of the upper bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent independently of the lower bound.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // String filters from here are sent when non-null.
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            // Added only when non-null.
            if (personId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            // Added only when non-null.
            if (sourceSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            // Added only when non-null.
            if (highestCompletedLevelOfEducationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            // Added only when non-null.
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Forwarded as given.
            if (firstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            // Added only when non-null.
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // Added only when non-null.
            if (generationCodeSuffix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // A query filter here.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Added only when non-null.
            if (lastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            // Added only when non-null.
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            // Added only when non-null.
            if (maidenName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            // Added only when non-null.
            if (middleName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Added only when non-null.
            if (personalTitlePrefix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter
            // Added only when non-null.
            if (preferredFirstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredFirstName", preferredFirstName)); // query parameter
            // The last query filter.
            if (preferredLastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "preferredLastSurname", preferredLastSurname)); // query parameter
            // Snapshot flag as a header, added with Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited send completes.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous partitions call.
                Exception exception = ExceptionFactory("GetContactsPartitions", response);
                // Throwing here faults the returned Task.
                if (exception != null) throw exception;
            }

            // Same alias and cast behaviour as the synchronous form.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexContactKeyChange> KeyChangesContacts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six arguments in declaration order and keeps only Data.
             ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>> localVarResponse = KeyChangesContactsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Status and headers are dropped here.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>> KeyChangesContactsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed path with no placeholder; the query shape matches DeletesContacts.
            var path_ = "/ralvobex/contacts/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader; Accept and Use-Snapshot are added with Add.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi although no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is omitted when the selection is null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Values are appended in this fixed order; offset 0 is still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Forwarded without range checks.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Sent independently of maxChangeVersion.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent independently of minChangeVersion; their order is not checked.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Both true and false are sent.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header; a duplicate default header throws ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the completed request.
            int statusCode = (int) response.StatusCode;

            // Without a factory, error responses continue into deserialization.
            if (ExceptionFactory != null)
            {
                // Names the key-change listing for the factory.
                Exception exception = ExceptionFactory("KeyChangesContacts", response);
                // Throwing here skips deserialization.
                if (exception != null) throw exception;
            }

            // Cast straight to the key-change list; a mismatched type throws InvalidCastException
            // and null passes through.
            return new ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContactKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContactKeyChange>)));
        }

        /// <summary>
        /// KeyChangesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContactKeyChange>> KeyChangesContactsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the WithHttpInfo form and returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>> localVarResponse = await KeyChangesContactsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesContacts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>>> KeyChangesContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint as the synchronous key-change listing.
            var path_ = "/ralvobex/contacts/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync although unused without a body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Appended in fixed order when non-null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Forwarded without range checks.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Sent independently of the upper bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent independently of the lower bound.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as well as true.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot flag as a header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited send completes.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous form.
                Exception exception = ExceptionFactory("KeyChangesContacts", response);
                // Throwing here faults the Task awaited by KeyChangesContactsAsync.
                if (exception != null) throw exception;
            }

            // Same cast behaviour as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexContactKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexContactKeyChange>)));
        }

        /// <summary>
        /// PostContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostContact (RalvoBexContact contact)
        {
             // Drops the ApiResponse, so any location or identifier the server returns in headers
             // is lost; use the WithHttpInfo form to read them.
             PostContactWithHttpInfo(contact);
        }

        /// <summary>
        /// PostContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostContactWithHttpInfo (RalvoBexContact contact)
        {
            // verify the required parameter 'contact' is set
            if (contact == null)
                throw new ApiException(400, "Missing required parameter 'contact' when calling ContactsApi->PostContact");

            // The same collection path as GetContacts; the POST method chosen below makes this a
            // create rather than a listing.
            var path_ = "/ralvobex/contacts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader; Accept is added with Add.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized contact.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The chosen content type goes to CallApi alongside the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is omitted when the selection returns null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A contact model is passed through ApiClient.Serialize, and the result becomes the
            // request body handed to CallApi.
            if (contact != null && contact.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(contact); // http body (model) parameter
            else
                postBody_ = contact; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the completed POST, for example 201.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a rejected create returns normally with its status.
            if (ExceptionFactory != null)
            {
                // Names the create operation for the factory.
                Exception exception = ExceptionFactory("PostContact", response);
                // Throwing here ends the call with the factory's exception.
                if (exception != null) throw exception;
            }

            // Data stays null because the response body is never read; the status and headers are
            // the only result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostContactAsync (RalvoBexContact contact)
        {
             // Awaits the WithHttpInfo form and drops its ApiResponse.
             await PostContactAsyncWithHttpInfo(contact);
        }

        /// <summary>
        /// PostContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostContactAsyncWithHttpInfo (RalvoBexContact contact)
        {
            // verify the required parameter 'contact' is set
            if (contact == null)
                throw new ApiException(400, "Missing required parameter 'contact' when calling ContactsApi->PostContact");

            // Same collection path and POST method as the synchronous create.
            var path_ = "/ralvobex/contacts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized contact.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync with the body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The contact is serialized through ApiClient.Serialize before sending.
            if (contact != null && contact.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(contact); // http body (model) parameter
            else
                postBody_ = contact; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited POST completes.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous create.
                Exception exception = ExceptionFactory("PostContact", response);
                // Throwing here faults the Task awaited by PostContactAsync.
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutContact (string id, RalvoBexContact contact, string ifMatch = null)
        {
             // Runs the update and drops its ApiResponse, so only an exception reports failure.
             PutContactWithHttpInfo(id, contact, ifMatch);
        }

        /// <summary>
        /// PutContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutContactWithHttpInfo (string id, RalvoBexContact contact, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->PutContact");

            // verify the required parameter 'contact' is set
            if (contact == null)
                throw new ApiException(400, "Missing required parameter 'contact' when calling ContactsApi->PutContact");

            // The {id} placeholder takes the id from pathParams_, while the contact travels in the
            // body, so the two are sent separately.
            var path_ = "/ralvobex/contacts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader; Accept and If-Match are added with Add and throw on
            // a duplicate key.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized contact.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi alongside the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is omitted when the selection returns null.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The key must equal the placeholder in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The contact is serialized through ApiClient.Serialize and sent as the PUT body.
            if (contact != null && contact.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(contact); // http body (model) parameter
            else
                postBody_ = contact; // byte array
            // Under HTTP rules a server that honours If-Match applies the update only when the tag
            // still matches, so a stale copy is not written over a newer one.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the completed PUT.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a failed update returns normally.
            if (ExceptionFactory != null)
            {
                // Names the update operation for the factory.
                Exception exception = ExceptionFactory("PutContact", response);
                // Throwing here ends the call.
                if (exception != null) throw exception;
            }

            // Data stays null; the response body is never read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutContactAsync (string id, RalvoBexContact contact, string ifMatch = null)
        {
             // Awaits the WithHttpInfo form and drops its ApiResponse.
             await PutContactAsyncWithHttpInfo(id, contact, ifMatch);
        }

        /// <summary>
        /// PutContact 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutContactAsyncWithHttpInfo (string id, RalvoBexContact contact, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ContactsApi->PutContact");

            // verify the required parameter 'contact' is set
            if (contact == null)
                throw new ApiException(400, "Missing required parameter 'contact' when calling ContactsApi->PutContact");

            // Same path and placeholder as the synchronous update.
            var path_ = "/ralvobex/contacts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized contact.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync with the body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills the {id} placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the contact for the PUT body.
            if (contact != null && contact.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(contact); // http body (model) parameter
            else
                postBody_ = contact; // byte array
            // Conditional-update tag, sent only when supplied.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited PUT completes.
            int statusCode = (int) response.StatusCode;

            // Skipped when ExceptionFactory is null.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous update.
                Exception exception = ExceptionFactory("PutContact", response);
                // Throwing here faults the Task awaited by PutContactAsync.
                if (exception != null) throw exception;
            }

            // Data is null; status and headers are the whole result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
