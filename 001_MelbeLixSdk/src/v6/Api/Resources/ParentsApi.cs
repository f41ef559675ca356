/*
 * Sends parent requests to /ralvobex/parents through the ApiClient held by the Configuration. Each
 * call copies the default headers, adds Accept, filter or body values and a bearer token, runs one
 * synchronous request, passes the response to ExceptionFactory, and only then wraps status,
 * headers and any deserialized data in an ApiResponse. Configuration and ExceptionFactory are the
 * only instance state, and both are read again on every call, so replacing either between calls
 * affects later requests. The read returns a list of RalvoBexParent; the create returns status and
 * headers with no data.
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
    public partial class ParentsApi : IParentsApi
    {
        /// <summary>
        /// The initial delegate returns null for every response, which means no exception is
        /// raised; both constructors then replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ParentsApi(String basePath)
        {
            // Builds a new Configuration that carries only the given base path, so this instance
            // does not use the object held by Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ParentsApi(Configuration configuration = null)
        {
            // Omitting the argument and passing null behave the same and fall back to
            // Configuration.Default; any other instance is kept by reference, so later changes to
            // its token or default headers reach the next call.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Assigned through the property setter, which stores the delegate without the
            // multicast check; that check runs only when the property is read.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the base URL from the RestSharp client inside ApiClient, not from
            // Configuration.BasePath, so it reports the address held by the client in use.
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
                // A delegate built with += has more than one target. Because every call reads this
                // property only after its request has been sent, such a value makes each call
                // throw InvalidOperationException after the server has already received the
                // request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Accepts null, and a null factory turns off error checking: every status code is then
            // returned as a normal result.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// GetParents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string lastSurname = null, int? loginId = null, string middleName = null, string id = null, string snapshotIdentifier = null)
        {
            // Fixed path with no placeholder, so pathParams_ stays empty and only query and header
            // values change from call to call.
            var path_ = "/ralvobex/parents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copy keeps the Accept, Snapshot-Identifier and Authorization entries added below
            // out of the shared DefaultHeader; Dictionary.Add throws ArgumentException if
            // DefaultHeader already holds the exact key being added.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The chosen content type is passed to CallApi even though this GET sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // When SelectHeaderAccept returns null, no Accept header is added and any Accept entry
            // in DefaultHeader is left as it is.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each filter is sent only when non-null, in the order written here; zero and false
            // are real values, so offset 0 with limit 25 adds an offset pair and then a limit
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
            if (parentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (highestCompletedLevelOfEducationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (firstName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            if (lastSurname != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (middleName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier travels as a header, not a query pair, and uses Add, so a
            // default header with the same name would make this call throw before any request is
            // sent.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The HttpStatusCode enum is cast to its numeric code, for example OK becomes 200, and
            // that number is what the returned wrapper carries.
            int statusCode = (int) response.StatusCode;

            // With ExceptionFactory set to null, responses of every status, 4xx and 5xx included,
            // go straight on to deserialization.
            if (ExceptionFactory != null)
            {
                // The name GetParents tells the factory which operation produced the response; a
                // null return means the response is accepted.
                Exception exception = ExceptionFactory("GetParents", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name; the
            // body is deserialized as List<RalvoBexParent> and cast to that type.
            return new ApiResponse<List<RalvoBexParent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexParent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexParent>)));
        }

        /// <summary>
        /// PostParent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostParentWithHttpInfo (RalvoBexParent parent)
        {
            // verify the required parameter 'parent' is set
            if (parent == null)
                throw new ApiException(400, "Missing required parameter 'parent' when calling ParentsApi->PostParent");

            // Same path as the list read; only the HTTP method and the body differ.
            var path_ = "/ralvobex/parents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, so the Accept and Authorization headers of one create never
            // carry into the next request.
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

            // parent was rejected above when null, and a RalvoBexParent is never a byte[], so the
            // model is always turned into the body by ApiClient.Serialize here.
            if (parent != null && parent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(parent); // http body (model) parameter
            else
                postBody_ = parent; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // The factory is consulted before the wrapper is built, so a rejected create never
            // returns an ApiResponse at all.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostParent", response);
                if (exception != null) throw exception;
            }

            // Data is always null; callers learn the outcome from statusCode and the headers, or
            // from an exception raised by the factory.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
