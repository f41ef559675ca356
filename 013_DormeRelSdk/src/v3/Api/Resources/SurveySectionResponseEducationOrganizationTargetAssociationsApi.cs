using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Client for one resource collection. Every operation has a sync and async form, each with a
    /// plain form and a WithHttpInfo form that also returns the status code and headers. The sync
    /// and async bodies are kept line for line the same, so a change to one must be mirrored in the
    /// other.
    /// </summary>
    public class SurveySectionResponseEducationOrganizationTargetAssociationsApi : ISurveySectionResponseEducationOrganizationTargetAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySectionResponseEducationOrganizationTargetAssociationsApi"/> class.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public SurveySectionResponseEducationOrganizationTargetAssociationsApi(String basePath)
        {
            // This constructor always builds a fresh configuration of its own, so settings here
            // are not shared with Configuration.Default.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };

            // Errors are mapped by the library-wide default factory unless the caller replaces
            // ExceptionFactory later.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySectionResponseEducationOrganizationTargetAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration (optional, the default configuration is used when null)</param>
        public SurveySectionResponseEducationOrganizationTargetAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default. Any change to
            // headers or the token through this instance then affects every other client that uses
            // the default.
            if (configuration == null)
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same factory, so error handling does not depend on
            // which one was used.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        #region Private members

        /// <summary>
        /// Gets or sets the configuration object.
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Gets or sets the factory for ExceptionFactory
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets or sets the factory that creates exceptions from responses.
        /// </summary>
        /// <value>Factory method for ApiException</value>
        public ExceptionFactory ExceptionFactory 
        { 
            get
            {
                // Reading the property throws when the delegate holds more than one target, so
                // adding a second handler with += makes every later API call fail at its error
                // check instead of running both handlers. To change the mapping, assign one new
                // delegate.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Only a single-target factory is allowed, because a multicast delegate would
                    // return only the last handler's exception and silently drop the others.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }
        #endregion

        #region REST Operations

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read back from the REST client held by the configuration, not from
            // the value passed to the constructor, so it reflects whatever client the
            // configuration holds now.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the default header.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than a snapshot, so the returned
            // view shows headers added later through Configuration. Writing through it throws
            // NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes straight into the shared configuration, so the header is sent by every
            // API object that holds the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Creates a new SurveySectionResponseEducationOrganizationTargetAssociation resource that associates a specific education organization ID to a survey section response.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSurveySectionResponseEducationOrganizationTargetAssociation (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation)
        {
             // The status and headers are thrown away, so a caller that needs the response headers
             // must use the WithHttpInfo form.
             PostSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(surveySectionResponseEducationOrganizationTargetAssociation);
        }

        /// <summary>
        /// Creates a new SurveySectionResponseEducationOrganizationTargetAssociation resource that associates a specific education organization ID to a survey section response.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation)
        {
            // verify the required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' is set
            if (surveySectionResponseEducationOrganizationTargetAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PostSurveySectionResponseEducationOrganizationTargetAssociation");

            // The path is relative to the configured base path, so it is joined with the base path
            // and never used alone.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
            // Each request copies the default headers into a new dictionary, so the Accept,
            // If-Match, Snapshot-Identifier and Authorization entries added below never leak into
            // Configuration.DefaultHeader. The copy uses the default case-sensitive string
            // comparer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A null body stays null only on operations that send nothing. Create and update
            // replace it below with the serialized model.
            Object postBody = null;

            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is chosen from a fixed list of one, so JSON is the only body format
            // this operation sends.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added with Add, so a default header already named exactly "Accept" makes
            // Dictionary.Add throw ArgumentException before any request is sent. A null choice
            // leaves Accept off the request.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // The model was already checked for null above, so in practice this branch always
            // serializes the model to JSON through the configured client.
            if (surveySectionResponseEducationOrganizationTargetAssociation != null && surveySectionResponseEducationOrganizationTargetAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveySectionResponseEducationOrganizationTargetAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveySectionResponseEducationOrganizationTargetAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization entry copied from the default headers,
                // so the token always wins over a default value. A null or empty AccessToken sends
                // no Authorization header at all, and any default one is kept. The token is read
                // on every call, so changing it affects the next request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            // The status code is taken before the exception check, so it is available both to a
            // returned ApiResponse and to the factory's decision.
            int statusCode = (int) response.StatusCode;

            // The getter runs here and again on the next line, so a multicast factory set between
            // calls throws here. When the factory is null, no status code is ever turned into an
            // exception, and error responses come back as ordinary ApiResponse values.
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and the raw response and decides what counts
                // as failure. Returning null means the response is accepted as it is.
                Exception exception = ExceptionFactory("PostSurveySectionResponseEducationOrganizationTargetAssociation", response);
                if (exception != null) throw exception;
            }

            // Response headers are turned into a dictionary keyed by name, and ToDictionary throws
            // ArgumentException when the same header name appears twice. The data part is always
            // null because the create call reads no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Creates a new SurveySectionResponseEducationOrganizationTargetAssociation resource that associates a specific education organization ID to a survey section response.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task PostSurveySectionResponseEducationOrganizationTargetAssociationAsync (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation)
        {
             // This awaits the full call and discards the ApiResponse. Errors still surface as
             // exceptions from the awaited task.
             await PostSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(surveySectionResponseEducationOrganizationTargetAssociation);

        }

        /// <summary>
        /// Creates a new SurveySectionResponseEducationOrganizationTargetAssociation resource that associates a specific education organization ID to a survey section response.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation)
        {
            // verify the required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' is set
            if (surveySectionResponseEducationOrganizationTargetAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PostSurveySectionResponseEducationOrganizationTargetAssociation");

            // The path must stay identical to the sync create path so that both forms reach the
            // same endpoint.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
            // The default headers are copied here too, so concurrent async calls on the same
            // instance never share a header dictionary.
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
            
            if (surveySectionResponseEducationOrganizationTargetAssociation != null && surveySectionResponseEducationOrganizationTargetAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveySectionResponseEducationOrganizationTargetAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveySectionResponseEducationOrganizationTargetAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as the sync form: a null or empty token sends no bearer header, and a
                // set one overrides a default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here matches the sync form, so one factory handles
                // both forms the same way.
                Exception exception = ExceptionFactory("PostSurveySectionResponseEducationOrganizationTargetAssociation", response);
                if (exception != null) throw exception;
            }

            // Header names must be unique here as well, or ToDictionary throws after the request
            // has already succeeded on the server.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Deprecated; utilize the Deletes operation in conjunction with the GET operation of this resource to synchronize data.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteSurveySectionResponseEducationOrganizationTargetAssociationById (string id, string ifMatch = null)
        {
             // Only status and headers come back from a delete, so the void form loses nothing but
             // those.
             DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deprecated; utilize the Deletes operation in conjunction with the GET operation of this resource to synchronize data.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->DeleteSurveySectionResponseEducationOrganizationTargetAssociationById");

            // The {id} placeholder stays in the literal string. Its value is supplied only through
            // the entry added to queryParams below, not by string formatting here.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A delete sends no body, so this stays null for the whole call.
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
            
            // The id is known to be non-null here because of the check above. It goes into
            // queryParams, the dictionary passed after fileParams, and not into queryParamsList,
            // so it fills the {id} placeholder and is not appended as ?id=.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete has no version condition.
            // Add throws if a default header named "If-Match" already exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The delete-by-id operation name is shared by the sync and async forms.
                Exception exception = ExceptionFactory("DeleteSurveySectionResponseEducationOrganizationTargetAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Deprecated; utilize the Deletes operation in conjunction with the GET operation of this resource to synchronize data.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The async wrapper drops the status and headers just like the sync void form.
             await DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deprecated; utilize the Deletes operation in conjunction with the GET operation of this resource to synchronize data.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->DeleteSurveySectionResponseEducationOrganizationTargetAssociationById");

            // Kept equal to the sync delete path, and the placeholder is filled from queryParams
            // in the same way.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Same as the sync delete: the id goes into the placeholder dictionary and not into
            // the query string list.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An empty ifMatch string is still sent as a header. Only null omits it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the sync delete lets the factory treat both forms
                // alike.
                Exception exception = ExceptionFactory("DeleteSurveySectionResponseEducationOrganizationTargetAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Retrieves deleted SurveySectionResponseEducationOrganizationTargetAssociation resources based on change version.  The externalId provided is the `surveyIdentifier`, `sectionContentTypeIdentifier`, `sectionTitle`, and `surveyLevels`.  Note that the last change version returned as part of the response payload is computed when the request is made.  Thus, using this value as part of a subsequent \&quot;Get Deleted\&quot; request will not return any additional deletes, unless deletes have occurred while retrieving the current page of results.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesSurveySectionResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. Paging headers, if any, are available only
             // through the WithHttpInfo form.
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted SurveySectionResponseEducationOrganizationTargetAssociation resources based on change version.  The externalId provided is the `surveyIdentifier`, `sectionContentTypeIdentifier`, `sectionTitle`, and `surveyLevels`.  Note that the last change version returned as part of the response payload is computed when the request is made.  Thus, using this value as part of a subsequent \&quot;Get Deleted\&quot; request will not return any additional deletes, unless deletes have occurred while retrieving the current page of results.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse<List<DeletedResource>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // This fixed path lists deleted records and takes no id, so nothing here checks for
            // null before the request.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/deletes";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Each paging or version filter is sent only when it has a value. Zero is a value and
            // is sent, for example offset=0 and limit=0 both appear in the query, while null
            // leaves the parameter out and lets the server default apply.
            if (offset != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent as two separate parameters. Neither
            // is checked against the other on the client, so a minimum above the maximum is passed
            // through unchanged.
            if (minChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier goes in a header and not in the query string. Add throws if
            // a default header named "Snapshot-Identifier" is already present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSurveySectionResponseEducationOrganizationTargetAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is cast to the requested list type. An empty JSON array gives an empty
            // list, and the result depends on what Deserialize returns for a body that is not a
            // list.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        /// <summary>
        /// Retrieves deleted SurveySectionResponseEducationOrganizationTargetAssociation resources based on change version.  The externalId provided is the `surveyIdentifier`, `sectionContentTypeIdentifier`, `sectionTitle`, and `surveyLevels`.  Note that the last change version returned as part of the response payload is computed when the request is made.  Thus, using this value as part of a subsequent \&quot;Get Deleted\&quot; request will not return any additional deletes, unless deletes have occurred while retrieving the current page of results.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // The async plain form returns only the list, like the sync one.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted SurveySectionResponseEducationOrganizationTargetAssociation resources based on change version.  The externalId provided is the `surveyIdentifier`, `sectionContentTypeIdentifier`, `sectionTitle`, and `surveyLevels`.  Note that the last change version returned as part of the response payload is computed when the request is made.  Thus, using this value as part of a subsequent \&quot;Get Deleted\&quot; request will not return any additional deletes, unless deletes have occurred while retrieving the current page of results.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Must stay the same as the sync deletes path.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/deletes";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Same null rule as the sync form: only non-null filters reach the query string, and
            // zero is sent.
            if (offset != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Kept as a header, as in the sync deletes call.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The deletes operation name is shared by both forms for the factory.
                Exception exception = ExceptionFactory("DeletesSurveySectionResponseEducationOrganizationTargetAssociations", response);
                if (exception != null) throw exception;
            }

            // Same cast and deserialization as the sync deletes call, so the two forms return the
            // same shape.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the identifier of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        public RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation GetSurveySectionResponseEducationOrganizationTargetAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the model. The ETag, needed for a later conditional update or delete,
             // is in the headers of the WithHttpInfo form.
             ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> localVarResponse = GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the identifier of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        public ApiResponse< RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation > GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->GetSurveySectionResponseEducationOrganizationTargetAssociationsById");

            // The {id} placeholder is filled from queryParams below.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // The id is known to be non-null after the check above. It fills the path placeholder
            // and is not added to the query string.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. The response to a matching value is handled
            // by the configured factory and deserializer, not here.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is independent of If-None-Match, and either, both or neither may
            // be sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveySectionResponseEducationOrganizationTargetAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single model. The cast throws InvalidCastException
            // if Deserialize returns another type.
            return new ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation)));
            
        }
        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the identifier of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The async by-id wrapper returns only the model and drops the headers.
             ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> localVarResponse = await GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the identifier of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->GetSurveySectionResponseEducationOrganizationTargetAssociationsById");

            // Mirrors the sync by-id path.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Fills the placeholder in the same way as the sync by-id call.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the same for the sync and async by-id forms.
                Exception exception = ExceptionFactory("GetSurveySectionResponseEducationOrganizationTargetAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation)));
            
        }
        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the natural key values of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        public List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null)
        {
             // Argument order must follow the WithHttpInfo signature exactly. Several neighbours
             // share a type, so swapping two strings or two long values still compiles but sends
             // the wrong filter.
             ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> localVarResponse = GetSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, _namespace, surveyIdentifier, surveyResponseIdentifier, surveySectionTitle, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the natural key values of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> > GetSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null)
        {
            // With no filters at all this requests the whole collection, and paging is left to the
            // server defaults.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Every filter is optional and sent only when non-null, so an empty string is still
            // sent as a filter while null is left out.
            if (offset != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is still sent because only null omits it.
            if (totalCount != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // The C# parameter carries a leading underscore because namespace is a keyword, but
            // the query key stays "namespace".
            if (_namespace != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            if (surveyResponseIdentifier != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyResponseIdentifier", surveyResponseIdentifier)); // query parameter
            if (surveySectionTitle != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveySectionTitle", surveySectionTitle)); // query parameter
            // In this list call the id is an ordinary query filter and not a path segment, unlike
            // the by-id operations.
            if (id != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier is a header here as well.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveySectionResponseEducationOrganizationTargetAssociations", response);
                if (exception != null) throw exception;
            }

            // An empty result comes back as an empty list, and Total-Count, when requested, is
            // only in the returned headers.
            return new ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>)));
            
        }
        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the natural key values of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null)
        {
             // The positional argument order must match the WithHttpInfo signature, as in the sync
             // form.
             ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> localVarResponse = await GetSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, _namespace, surveyIdentifier, surveyResponseIdentifier, surveySectionTitle, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific SurveySectionResponseEducationOrganizationTargetAssociation resources based on the natural key values of the SurveySectionResponseEducationOrganizationTargetAssociation.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null)
        {
            // Mirrors the sync list path.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Same null-only omission rule as the sync list call.
            if (offset != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // The query key is "namespace" even though the parameter is named _namespace.
            if (_namespace != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            if (surveyResponseIdentifier != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyResponseIdentifier", surveyResponseIdentifier)); // query parameter
            if (surveySectionTitle != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveySectionTitle", surveySectionTitle)); // query parameter
            // The id is a query filter here, not a path placeholder.
            if (id != null) queryParamsList.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The list operation name is shared by the sync and async forms.
                Exception exception = ExceptionFactory("GetSurveySectionResponseEducationOrganizationTargetAssociations", response);
                if (exception != null) throw exception;
            }

            // Same deserialization into a list as the sync list call.
            return new ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>)));
            
        }
        /// <summary>
        /// Updates an existing SurveySectionResponseEducationOrganizationTargetAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void PutSurveySectionResponseEducationOrganizationTargetAssociation (string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null)
        {
             // Status and headers, including any new ETag, are discarded by this void form.
             PutSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(id, surveySectionResponseEducationOrganizationTargetAssociation, ifMatch);
        }

        /// <summary>
        /// Updates an existing SurveySectionResponseEducationOrganizationTargetAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo (string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PutSurveySectionResponseEducationOrganizationTargetAssociation");
            // verify the required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' is set
            if (surveySectionResponseEducationOrganizationTargetAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PutSurveySectionResponseEducationOrganizationTargetAssociation");

            // The {id} placeholder is filled from queryParams, so the resource being updated is
            // chosen by the id argument and not by any id inside the model.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // The id is already known non-null here and fills the path placeholder.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the update carries no version
            // condition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // The model was null-checked above, so the model is always serialized to JSON here.
            if (surveySectionResponseEducationOrganizationTargetAssociation != null && surveySectionResponseEducationOrganizationTargetAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveySectionResponseEducationOrganizationTargetAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveySectionResponseEducationOrganizationTargetAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            // The status code comes from the response even when the factory later turns it into an
            // exception.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The update operation name is shared by the sync and async forms.
                Exception exception = ExceptionFactory("PutSurveySectionResponseEducationOrganizationTargetAssociation", response);
                if (exception != null) throw exception;
            }

            // An update reads no body, so the data part is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Updates an existing SurveySectionResponseEducationOrganizationTargetAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task PutSurveySectionResponseEducationOrganizationTargetAssociationAsync (string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null)
        {
             // The async update wrapper discards the response in the same way as the sync one.
             await PutSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(id, surveySectionResponseEducationOrganizationTargetAssociation, ifMatch);

        }

        /// <summary>
        /// Updates an existing SurveySectionResponseEducationOrganizationTargetAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PutSurveySectionResponseEducationOrganizationTargetAssociation");
            // verify the required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' is set
            if (surveySectionResponseEducationOrganizationTargetAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveySectionResponseEducationOrganizationTargetAssociation' when calling SurveySectionResponseEducationOrganizationTargetAssociationsApi->PutSurveySectionResponseEducationOrganizationTargetAssociation");

            // Mirrors the sync update path, and the placeholder is filled from queryParams.
            var path = "/ralvobex/surveySectionResponseEducationOrganizationTargetAssociations/{id}";
            
            // query params
            var queryParams = new Dictionary<String, String>();
            var queryParamsList = new List<KeyValuePair<string, string>>();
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
            
            // Same path-placeholder handling as the sync update.
            if (id != null) queryParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match rule is the same as the sync update: sent only when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // As in the sync update, the null check above means the model is always serialized
            // here.
            if (surveySectionResponseEducationOrganizationTargetAssociation != null && surveySectionResponseEducationOrganizationTargetAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveySectionResponseEducationOrganizationTargetAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveySectionResponseEducationOrganizationTargetAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParamsList, postBody, headerParams, formParams, fileParams,
                queryParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the sync update keeps the factory's behaviour the
                // same for both forms.
                Exception exception = ExceptionFactory("PutSurveySectionResponseEducationOrganizationTargetAssociation", response);
                if (exception != null) throw exception;
            }

            // As in the sync update, duplicate response header names make ToDictionary throw after
            // the server has applied the change.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        #endregion
    }
}
