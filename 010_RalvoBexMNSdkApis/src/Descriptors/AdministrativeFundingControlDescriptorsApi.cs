using System;
using System.Dynamic;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class AdministrativeFundingControlDescriptorsApi : IAdministrativeFundingControlDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Gets or sets the <see cref="ExceptionFactory"/>
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            // The getter runs twice per API call, once for the null check and once to invoke it,
            // so the multicast check below runs before every use of the factory.
            get
            {
                // Invoking a multicast delegate returns only the last handler's result. An
                // exception built by an earlier handler would be dropped without notice, so more
                // than one handler is refused here, at read time.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assigning null turns off error mapping. Every operation then skips the factory and
            // returns normally, whatever status code came back.
            set { _exceptionFactory = value;  }
        }

        /// <summary>
        /// This starting value never produces an exception. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrativeFundingControlDescriptorsApi"/> class using a base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        public AdministrativeFundingControlDescriptorsApi(String basePath)
        {
            // This builds a private Configuration for this instance only. A token or default
            // headers set on Configuration.Default never reach calls made through an object built
            // this way.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };

            // Both constructors install the same factory, so errors are raised the same way
            // whichever constructor was used.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrativeFundingControlDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AdministrativeFundingControlDescriptorsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // With a null argument, this instance holds whatever object Configuration.Default
            // returns, and no copy is taken. Later changes to that object's token or default
            // headers apply to every call made here.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The URL is read from the RestClient that sends the requests, not from a stored
            // string. If BaseUrl is null, the ToString call throws NullReferenceException.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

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
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public RalvoBex.MN.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary rather than copying it. Headers added to
            // Configuration.DefaultHeader later still show through the returned view, but the view
            // cannot be used to change them.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the Configuration object, which may be shared with other API
            // objects built from Configuration.Default. The header then applies to their calls as
            // well.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        public void DeleteAdministrativeFundingControlDescriptorById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the status code and headers are lost. Failures
             // still surface as exceptions from the factory.
             DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->DeleteAdministrativeFundingControlDescriptorById");

    
            // CallApi fills the {id} placeholder from pathParams using the key "id". The
            // placeholder and the key must keep the same spelling, or the literal braces go out in
            // the URL.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the default headers. Accept, If-Match and Authorization added below
            // therefore never leak into Configuration.DefaultHeader or into later calls. The copy
            // uses the default comparer, so keys differing only in case stay separate entries.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected and passed on even though a DELETE carries no body
            // here.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
                String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException when the copied defaults already hold an
            // "Accept" key with the same casing. A key such as "accept" in other casing is not
            // caught and stays alongside the new one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // ParameterToString produces the text placed in the path. An empty string passes the
            // null guard above and is sent as given.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without ifMatch, no precondition header goes out. With it, the ETag from an earlier
            // read is passed through unchanged. Add throws if the defaults already hold "If-Match"
            // in the same casing.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Indexer assignment replaces any Authorization entry copied from the defaults. A
                // null or empty token adds nothing, so a default Authorization header, if present,
                // goes out unchanged. The token is read on every call, so a refreshed token takes
                // effect on the next request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The code is captured before the factory runs, so the returned ApiResponse carries it
            // for any status the factory lets through.
            int statusCode = (int) response.StatusCode;

            // The factory alone decides which responses are errors. When it returns null, the
            // method returns normally even for 4xx or 5xx codes.
            if (ExceptionFactory != null)
            {
                // The operation name goes to the factory for its message. The async form passes
                // this same name, so errors from both forms read alike.
                Exception exception = ExceptionFactory("DeleteAdministrativeFundingControlDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name with
            // identical casing. Data is always null for this operation, so callers should read
            // only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAdministrativeFundingControlDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting here means any exception from the factory is raised on the returned task.
             await DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->DeleteAdministrativeFundingControlDescriptorById");

    
            // This is the same template and key rule as the blocking form. "{id}" must match the
            // "id" key added to pathParams below.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the defaults, so headers added below stay local to this
            // request.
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
            // Add throws if the copied defaults already hold "Accept" in the same casing.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. A default "If-Match" in the same casing makes this
            // Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization entry. With a null or empty token,
                // nothing is added here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This passes the blocking method's name, so a factory cannot tell the async form
                // from the blocking one by name.
                Exception exception = ExceptionFactory("DeleteAdministrativeFundingControlDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Duplicate header names with identical casing make ToDictionary
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete> DeletesAdministrativeFundingControlDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Use the WithHttpInfo form to see the status code or response
             // headers.
             ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> localVarResponse = DeletesAdministrativeFundingControlDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete> > DeletesAdministrativeFundingControlDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This route lists deleted entries. Its element type differs from the live resource,
            // so the result must not be read as RalvoBexAdministrativeFundingControlDescriptor.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/deletes";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body, so postBody stays null.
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
            // Add throws if the copied defaults already contain "Accept" with the same casing.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // Each paging or filter value goes on the query string only when it is non-null. No
            // range check happens here, so zero or negative offset and limit values are sent as
            // given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are added independently. Nothing here checks
            // that min is not above max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only null leaves totalCount out. A false value is still sent as a parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes as a header, not a query parameter. Add throws if the
            // defaults already hold "Snapshot-Identifier" in the same casing.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization entry. An empty token sends
                // none from here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept for the ApiResponse, even on codes the factory lets through.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null result from the factory is thrown before the body is read. Error
                // bodies are therefore never deserialized into the list type.
                Exception exception = ExceptionFactory("DeletesAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the factory passes the response. The cast needs
            // Deserialize to return this exact List type or null; anything else throws
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> DeletesAdministrativeFundingControlDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo form and keeps only Data. The status and headers are
             // dropped.
             ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> localVarResponse = await DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // The route and element type are the same as in the blocking deletes query.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/deletes";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so nothing added below reaches
            // Configuration.DefaultHeader.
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
    
            // The same rule as the blocking form applies: only non-null values are sent, and there
            // is no client-side range check.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // No check ties minChangeVersion to maxChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header. A default with the same name and casing
            // makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites a default Authorization entry only when the token is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking operation's name, the same as the blocking form.
                Exception exception = ExceptionFactory("DeletesAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only after the factory check. The cast fails with
            // InvalidCastException if Deserialize returns another type.
            return new ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        public List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Status and headers are available through the WithHttpInfo
             // form.
             ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> localVarResponse = GetAdministrativeFundingControlDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, administrativeFundingControlDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexAdministrativeFundingControlDescriptor> > GetAdministrativeFundingControlDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null)
        {
    
            // This is the collection route with no placeholder, so pathParams stays empty.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so per-request headers stay out of the shared
            // defaults.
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
            // Add throws on an "Accept" default with the same casing.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // Paging and change-version filters are sent only when non-null, with no range or
            // ordering check.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only null omits totalCount. False is still sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter is an int sent in the query string. It is distinct from the string id
            // used by the {id} routes.
            if (administrativeFundingControlDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptorId", administrativeFundingControlDescriptorId)); // query parameter
            // The snapshot identifier travels as a header, not in the URL.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is shared with the async form.
                Exception exception = ExceptionFactory("GetAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only when the factory returns null. A cast to the wrong
            // type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexAdministrativeFundingControlDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAdministrativeFundingControlDescriptor>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo form and keeps only Data.
             ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> localVarResponse = await GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, administrativeFundingControlDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null)
        {
    
            // This is the same collection route as the blocking form, with no path placeholder.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so the defaults are never changed.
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
    
            // Only non-null filters are sent, with no client-side range check.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The int id filter goes on the query string, not in the path.
            if (administrativeFundingControlDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptorId", administrativeFundingControlDescriptorId)); // query parameter
            // The snapshot identifier is a header. Add throws on a same-cased default entry.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read fresh per call and replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking form's operation name.
                Exception exception = ExceptionFactory("GetAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read only after the factory passes the response.
            return new ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexAdministrativeFundingControlDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAdministrativeFundingControlDescriptor>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>RalvoBexAdministrativeFundingControlDescriptor</returns>
        public RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. The ETag and status stay in the discarded ApiResponse; use
             // the WithHttpInfo form to keep them.
             ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> localVarResponse = GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>ApiResponse of RalvoBexAdministrativeFundingControlDescriptor</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->GetAdministrativeFundingControlDescriptorsById");

    
            // The {id} placeholder is filled from the "id" key below, and the two must match.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so If-None-Match and Snapshot-Identifier never reach
            // the shared defaults.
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
            // Add throws if "Accept" is already among the defaults with the same casing.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // The id is converted by ParameterToString. An empty string passes the null guard and
            // is sent.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when a previous ETag is supplied. Without it, no
            // conditional read is requested.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is a header. A same-cased default makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept so callers of the WithHttpInfo form can tell which success
            // code came back.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whether a non-2xx reply to a conditional read throws depends wholly on the
                // factory.
                Exception exception = ExceptionFactory("GetAdministrativeFundingControlDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Whatever status the factory lets through, the body is still passed to Deserialize.
            // The cast requires this model type or null.
            return new ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (RalvoBexAdministrativeFundingControlDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAdministrativeFundingControlDescriptor)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of RalvoBexAdministrativeFundingControlDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo form and keeps only Data. Status and headers are
             // dropped.
             ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> localVarResponse = await GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAdministrativeFundingControlDescriptor)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->GetAdministrativeFundingControlDescriptorsById");

    
            // This is the same template as the blocking form. "{id}" must match the key added
            // below.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so conditional and snapshot headers stay local.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when supplied.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overrides a default Authorization entry only when the token is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking form's operation name.
                Exception exception = ExceptionFactory("GetAdministrativeFundingControlDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialization follows the factory check, and the cast requires this exact model
            // type or null.
            return new ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (RalvoBexAdministrativeFundingControlDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAdministrativeFundingControlDescriptor)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange> KeyChangesAdministrativeFundingControlDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Status and headers need the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> localVarResponse = KeyChangesAdministrativeFundingControlDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange> > KeyChangesAdministrativeFundingControlDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This route lists re-keyed entries. Its element type differs from both the live
            // resource and the deletes result.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/keyChanges";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so the shared defaults stay unchanged.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // Filters are sent only when non-null, and no range check is made here.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // min and max change versions are not compared on the client.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only null omits totalCount. False is still sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header, not a query parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async form.
                Exception exception = ExceptionFactory("KeyChangesAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read only after the factory passes the response. The cast must match the
            // key-change list type or be null.
            return new ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> KeyChangesAdministrativeFundingControlDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the WithHttpInfo form and keeps only Data.
             ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> localVarResponse = await KeyChangesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">An identifier issued by the management API reflecting the resource's state at a point in time (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>>> KeyChangesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This is the same route and element type as the blocking key-change query.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/keyChanges";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // Only non-null filters are sent, with no client-side range or ordering check.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read per call and overrides a default Authorization entry when
                // non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking form's operation name.
                Exception exception = ExceptionFactory("KeyChangesAdministrativeFundingControlDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created.</param>
        public void PostAdministrativeFundingControlDescriptor (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor)
        {
             // The ApiResponse is discarded, so response headers from the create are lost. Call
             // the WithHttpInfo form to read them.
             PostAdministrativeFundingControlDescriptorWithHttpInfo(administrativeFundingControlDescriptor);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostAdministrativeFundingControlDescriptorWithHttpInfo (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor)
        {
            // verify the required parameter 'administrativeFundingControlDescriptor' is set
            if (administrativeFundingControlDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'administrativeFundingControlDescriptor' when calling AdministrativeFundingControlDescriptorsApi->PostAdministrativeFundingControlDescriptor");

    
            // Create goes to the collection path with no placeholder, so pathParams stays empty.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so Accept and Authorization added below stay local.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type selected here labels the JSON body built below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
                String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            if (administrativeFundingControlDescriptor != null && administrativeFundingControlDescriptor.GetType() != typeof(byte[]))
            {
                // The ApiClient's serializer settings decide property names and how null members
                // appear in the body sent.
                postBody = this.Configuration.ApiClient.Serialize(administrativeFundingControlDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = administrativeFundingControlDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization entry. An empty token sends
                // none from here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whether an error status throws depends on the factory. If it returns null, the
                // create is reported as finished even on failure codes.
                Exception exception = ExceptionFactory("PostAdministrativeFundingControlDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers come back. The response body is never read, and Data is
            // always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAdministrativeFundingControlDescriptorAsync (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor)
        {
             // Awaiting means factory exceptions are raised on the returned task.
             await PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo(administrativeFundingControlDescriptor);

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor)
        {
            // verify the required parameter 'administrativeFundingControlDescriptor' is set
            if (administrativeFundingControlDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'administrativeFundingControlDescriptor' when calling AdministrativeFundingControlDescriptorsApi->PostAdministrativeFundingControlDescriptor");

    
            // This is the collection path with no placeholder.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            if (administrativeFundingControlDescriptor != null && administrativeFundingControlDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized through the ApiClient, so its JSON settings apply here as
                // in the blocking form.
                postBody = this.Configuration.ApiClient.Serialize(administrativeFundingControlDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = administrativeFundingControlDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overrides a default Authorization entry only when the token is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking form's operation name.
                Exception exception = ExceptionFactory("PostAdministrativeFundingControlDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Duplicate header names with identical casing make ToDictionary
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        public void PutAdministrativeFundingControlDescriptor (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a new ETag in the response headers is lost. Use
             // the WithHttpInfo form to keep it for a later If-Match.
             PutAdministrativeFundingControlDescriptorWithHttpInfo(id, administrativeFundingControlDescriptor, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutAdministrativeFundingControlDescriptorWithHttpInfo (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->PutAdministrativeFundingControlDescriptor");
            // verify the required parameter 'administrativeFundingControlDescriptor' is set
            if (administrativeFundingControlDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'administrativeFundingControlDescriptor' when calling AdministrativeFundingControlDescriptorsApi->PutAdministrativeFundingControlDescriptor");

    
            // The {id} placeholder is filled from the "id" key below, and the two must match.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so If-Match never reaches the shared defaults.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // The path id selects the target entry. The body is serialized separately, and nothing
            // here checks that both describe the same entry.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without ifMatch, the update is sent with no precondition header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (administrativeFundingControlDescriptor != null && administrativeFundingControlDescriptor.GetType() != typeof(byte[]))
            {
                // Serialization uses the ApiClient's JSON settings.
                postBody = this.Configuration.ApiClient.Serialize(administrativeFundingControlDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = administrativeFundingControlDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whether a failed precondition or other error status throws is decided by the
                // factory.
                Exception exception = ExceptionFactory("PutAdministrativeFundingControlDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned. Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAdministrativeFundingControlDescriptorAsync (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null)
        {
             // Awaiting means factory exceptions are raised on the returned task.
             await PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo(id, administrativeFundingControlDescriptor, ifMatch);

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrativeFundingControlDescriptor">The JSON representation of the \&quot;administrativeFundingControlDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operation. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AdministrativeFundingControlDescriptorsApi->PutAdministrativeFundingControlDescriptor");
            // verify the required parameter 'administrativeFundingControlDescriptor' is set
            if (administrativeFundingControlDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'administrativeFundingControlDescriptor' when calling AdministrativeFundingControlDescriptorsApi->PutAdministrativeFundingControlDescriptor");

    
            // This is the same template as the blocking form. "{id}" must match the key added
            // below.
            var path_ = "/ralvobex/administrativeFundingControlDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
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
            // Add throws on a same-cased "Accept" default.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
    
            // An empty id passes the null guard and is placed in the path as given.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. A same-cased default makes Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (administrativeFundingControlDescriptor != null && administrativeFundingControlDescriptor.GetType() != typeof(byte[]))
            {
                // Serialization uses the ApiClient's JSON settings.
                postBody = this.Configuration.ApiClient.Serialize(administrativeFundingControlDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = administrativeFundingControlDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the blocking form's operation name.
                Exception exception = ExceptionFactory("PutAdministrativeFundingControlDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Repeated header names with identical casing make ToDictionary
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
