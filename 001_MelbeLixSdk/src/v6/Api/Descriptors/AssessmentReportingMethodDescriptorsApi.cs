/*
 * Wraps the REST resource at /ralvobex/assessmentReportingMethodDescriptors as typed calls that
 * list items, fetch one by id, read captured deletes and key changes, and create, replace and
 * delete items. Each operation comes in four forms. The plain and Async forms forward to a
 * WithHttpInfo partner and keep only its Data. The WithHttpInfo forms do the work: they build
 * fresh path, query and header collections from a copy of Configuration.DefaultHeader, send
 * through Configuration.ApiClient, pass the raw response to ExceptionFactory, and wrap status,
 * headers and body in an ApiResponse. Configuration is the only state shared across calls, so
 * token, header or client changes made there apply to the next request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors 
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class AssessmentReportingMethodDescriptorsApi : IAssessmentReportingMethodDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Backing store for ExceptionFactory. Its initial delegate returns null for every
        /// operation name and response, which the request methods treat as no error. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory before any request
        /// can be made.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentReportingMethodDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        public AssessmentReportingMethodDescriptorsApi(String basePath)
        {
            // Builds a Configuration of its own with only BasePath taken from the argument,
            // instead of using Configuration.Default. The token and default headers are whatever a
            // new Configuration starts with, and they can be changed afterwards through the
            // Configuration property.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // Installs the library's default error mapping. Every request method passes it the
            // operation name and the raw response, and throws whatever non-null exception it
            // returns.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentReportingMethodDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AssessmentReportingMethodDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument, which is also the default, falls back to Configuration.Default.
            // Every request then reads its ApiClient, DefaultHeader and AccessToken from that
            // object, so settings made on that object later also reach this instance.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Same error mapping as the string constructor. Assign ExceptionFactory afterwards to
            // replace it, or set it to null to turn off the error check after each response.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside Configuration.ApiClient rather than from a
            // stored string, so the result follows Configuration.ApiClient when that client is
            // replaced.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            // The getter runs on every read. Each request method reads the property twice, once
            // for the null test and once to invoke it, so the multicast check below runs on both
            // reads.
            get
            {
                // A delegate combined with += holds several targets. Invoking it runs all of them
                // but returns only the last target's result, so an exception built by an earlier
                // target would be lost. The getter therefore refuses any delegate with more than
                // one entry.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This is thrown from the getter, so a multicast delegate is reported only
                    // when a request method next reads the property, not at the moment it is
                    // assigned.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, including null and multicast delegates; validation
            // happens only on read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader without copying it.
            // Headers added later through Configuration still show up in the returned view, while
            // writing through the view throws NotSupportedException.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Forwards to Configuration, so the header is shared by every API object that uses the
            // same Configuration. It is copied into the header set of each later request.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Runs the delete and drops the ApiResponse. A failure shows only as an exception, either
        /// from the id check or from ExceptionFactory.
        /// </summary>
        public void DeleteAssessmentReportingMethodDescriptorById (string id, string ifMatch = null)
        {
             DeleteAssessmentReportingMethodDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends a DELETE for one item. The null check runs before anything is built, so a null id
        /// throws ApiException with code 400 and no request is made. An empty string is not
        /// rejected here.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteAssessmentReportingMethodDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->DeleteAssessmentReportingMethodDescriptorById");

            // The {id} placeholder has the same name as the "id" path parameter added below, so
            // renaming one means renaming the other.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            // Every collection is created per call, so nothing from one request carries into the
            // next; only Configuration is shared between requests.
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            // The Dictionary copy constructor copies the default header entries. The Accept,
            // If-Match and Authorization entries added below therefore change only this request
            // and never Configuration.DefaultHeader.
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, so the body stays null for the whole call.
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            // Only application/json is offered. The chosen value is passed to CallApi as the
            // content type even though this request has no body.
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // SelectHeaderAccept chooses from the offered list. When it returns null, no Accept
            // header is added at all.
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            // Dictionary.Add is used here, so if the copied default headers already hold a key
            // spelled exactly "Accept", this line throws ArgumentException before any request is
            // sent.
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // The id was already checked above, so it is always added here. ParameterToString
            // supplies the text that fills the {id} placeholder.
            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller gives one. It is added with Add, so a default
            // header with the same exact name makes this line throw ArgumentException.
            if (ifMatch != null) localVariableHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, unlike Add, overwrites an existing entry, so a non-empty token
                // replaces any default Authorization header. With a null or empty token, any
                // copied default Authorization entry stays in place. For example, token "abc"
                // gives the header value "Bearer abc".
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.DELETE, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            // The HttpStatusCode enum is cast to its number; for example, NotFound becomes 404.
            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            // Reading the property runs its multicast check. If the factory is set to null, error
            // mapping is skipped entirely and every response, whatever its status, becomes an
            // ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory tell operations apart. The async form
                // passes the same name, so both forms map errors the same way.
                Exception exception = ExceptionFactory("DeleteAssessmentReportingMethodDescriptorById", localVariableResponse);
                // A non-null result is thrown as it is. Null means the response is accepted and
                // returned to the caller.
                if (exception != null) throw exception;
            }

            // The response body is not read: Data is null, and only the status code and headers
            // reach the caller. ToDictionary requires distinct keys, so two response headers with
            // the same Name raise ArgumentException here.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentReportingMethodDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo form and discards its result. Exceptions from the id check
             // or from ExceptionFactory surface when this task is awaited.
             await DeleteAssessmentReportingMethodDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteAssessmentReportingMethodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->DeleteAssessmentReportingMethodDescriptorById");

            // Because the method is async, a null id reaches the caller as a faulted task rather
            // than a throw from the call itself. Past that check, the request is built exactly as
            // in the synchronous delete.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            // The copy is taken before the await, so headers added to Configuration while the
            // request is in flight do not affect it.
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            // Content type and Accept are chosen the same way as in the synchronous form, from the
            // single application/json entry.
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional If-Match header behaves as in the synchronous delete; it is omitted
            // when null.
            if (ifMatch != null) localVariableHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read while the request is being built, so a token changed on
                // Configuration during the await does not affect this request.
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.DELETE, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            // The status code is taken from the awaited response; the conversion is the same as in
            // the synchronous form.
            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            // The property is read after the await, so if the factory was swapped while the
            // request was in flight, the new factory is applied to this response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentReportingMethodDescriptorById", localVariableResponse);
                if (exception != null) throw exception;
            }

            // As in the synchronous delete, Data stays null and the body is never deserialized.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Indicates deletes that have been captured by the change tracking feature for a given point in time
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete> DeletesAssessmentReportingMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data. The status code and response headers are dropped, so callers who
             // need headers must use the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> localVarResponse = DeletesAssessmentReportingMethodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Indicates deletes that have been captured by the change tracking feature for a given point in time
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> DeletesAssessmentReportingMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A GET on the deletes sub-path. Nothing is required, so a call with no arguments
            // sends an empty query parameter list and only the default, Accept and token headers.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/deletes";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // Each optional filter is sent only when it has a value; a null leaves the name out
            // rather than sending an empty value. For example, offset 100 and limit 25 with the
            // rest null yields two query pairs, offset then limit.
            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // The two change-version bounds are independent, and either may be given alone.
            // Nothing here requires minChangeVersion to be at most maxChangeVersion; the values go
            // out as given.
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // totalCount is a bool?, so false is still sent as a query pair, while null omits it.
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Snapshot-Identifier goes in a header, not the query. It is added with Add, so a
            // default header with the same exact name throws ArgumentException.
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token handling is the same as in the other operations: it overwrites any
                // default Authorization entry when the token is non-empty.
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async twin, so one factory treats both
                // forms alike.
                Exception exception = ExceptionFactory("DeletesAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // ApiClient deserializes the body into the list type, and the result is cast directly.
            // A result of another type throws InvalidCastException, while null passes the cast and
            // becomes Data. The header dictionary follows the same distinct-name rule as the other
            // operations.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>)this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>)));
            
        }

        /// <summary>
        /// Indicates deletes that have been captured by the change tracking feature for a given point in time
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> DeletesAssessmentReportingMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async WithHttpInfo form and returns only its Data.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> localVarResponse = await DeletesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Indicates deletes that have been captured by the change tracking feature for a given point in time
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>>> DeletesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Builds the same GET as the synchronous deletes call; only the send step differs,
            // using CallApiAsync and awaiting it.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/deletes";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // The order matches the synchronous form: offset, limit, minChangeVersion,
            // maxChangeVersion and totalCount, each added only when non-null.
            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Snapshot-Identifier is added as a header with Add, exactly as in the synchronous
            // form.
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Evaluated after the await, so the factory in place when the response arrives is
                // the one that is used.
                Exception exception = ExceptionFactory("DeletesAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The same direct cast as in the synchronous form, so a null from Deserialize becomes
            // Data unchanged.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>) this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>)));
            
        }

        /// <returns>List&lt;RalvoBexAssessmentReportingMethodDescriptor&gt;</returns>
        public List<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null)
        {
             // Fetches one page of items and returns the deserialized list on its own.
             ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> localVarResponse = GetAssessmentReportingMethodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentReportingMethodDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentReportingMethodDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path has no id. The same path receives a POST in
            // PostAssessmentReportingMethodDescriptor; only the HTTP method tells the two apart.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // Paging and change-version filters behave as in the deletes call: only non-null
            // values are added, in this order.
            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // This filter exists only in the listing. It takes an int?, while the single-item
            // calls take a string id in the path. When set, it adds one more query pair after
            // totalCount.
            if (assessmentReportingMethodDescriptorId != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentReportingMethodDescriptorId", assessmentReportingMethodDescriptorId));
            // The Snapshot-Identifier header is optional and uses Add, so a default header with
            // the same exact name throws.
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the listing's own operation name, which differs from the
                // by-id fetch so the two can be told apart.
                Exception exception = ExceptionFactory("GetAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The list is cast directly from Deserialize, so a null result becomes null Data
            // rather than an empty list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentReportingMethodDescriptor>)this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<RalvoBexAssessmentReportingMethodDescriptor>)));
            
        }

        /// <returns>Task of List&lt;RalvoBexAssessmentReportingMethodDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null)
        {
             // Awaits the async listing and keeps only the deserialized list.
             ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> localVarResponse = await GetAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentReportingMethodDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentReportingMethodDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>> GetAssessmentReportingMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null)
        {

            // Same GET as the synchronous listing, sent with CallApiAsync. Because the method is
            // async, any exception it raises reaches the caller through the returned task.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // The same optional descriptor-id filter as in the synchronous listing, last in the
            // query list.
            if (assessmentReportingMethodDescriptorId != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentReportingMethodDescriptorId", assessmentReportingMethodDescriptorId));
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The same direct cast of the Deserialize result as in the synchronous listing.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentReportingMethodDescriptor>) this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<RalvoBexAssessmentReportingMethodDescriptor>)));
            
        }

        /// <returns>RalvoBexAssessmentReportingMethodDescriptor</returns>
        public RalvoBexAssessmentReportingMethodDescriptor GetAssessmentReportingMethodDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized item and drops the status code and headers.
             ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> localVarResponse = GetAssessmentReportingMethodDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <returns>ApiResponse of RalvoBexAssessmentReportingMethodDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->GetAssessmentReportingMethodDescriptorsById");

            // Uses the same {id} template as delete and put. A null id has already been rejected
            // with ApiException 400 before this point, without contacting the server.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // The checked id is turned into text by ParameterToString and fills the {id}
            // placeholder.
            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. It is added with Add, so a default header
            // with the same exact name throws ArgumentException.
            if (ifNoneMatch != null) localVariableHeaderParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The two optional headers are independent; passing both adds two separate entries.
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async by-id fetch.
                Exception exception = ExceptionFactory("GetAssessmentReportingMethodDescriptorsById", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The result is cast to the single model type. Whatever Deserialize returns for the
            // body, including null, becomes Data unchanged.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentReportingMethodDescriptor)this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(RalvoBexAssessmentReportingMethodDescriptor)));
            
        }

        /// <returns>Task of RalvoBexAssessmentReportingMethodDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async by-id fetch and keeps only the item.
             ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> localVarResponse = await GetAssessmentReportingMethodDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <returns>Task of ApiResponse (RalvoBexAssessmentReportingMethodDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->GetAssessmentReportingMethodDescriptorsById");

            // Because this method is async, a null id surfaces as a faulted task when awaited. The
            // request is otherwise identical to the synchronous by-id fetch.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional and snapshot headers are added as in the synchronous form, each only
            // when non-null.
            if (ifNoneMatch != null) localVariableHeaderParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Read after the await, as in the other async forms.
                Exception exception = ExceptionFactory("GetAssessmentReportingMethodDescriptorsById", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The same direct cast to the model type as in the synchronous form.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentReportingMethodDescriptor) this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(RalvoBexAssessmentReportingMethodDescriptor)));
            
        }

        /// <summary>
        /// Indicates natural key changes that have been captured by the change tracking feature for a given point in time 
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange> KeyChangesAssessmentReportingMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list of captured key changes.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> localVarResponse = KeyChangesAssessmentReportingMethodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Indicates natural key changes that have been captured by the change tracking feature for a given point in time 
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> KeyChangesAssessmentReportingMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The key-change sub-path. It takes the same query and header parameters as the
            // deletes call; only the path, the list element type and the factory operation name
            // differ.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/keyChanges";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // The optional snapshot header follows the same Add rule as in the deletes and listing
            // calls.
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This name is shared with the async key-change call.
                Exception exception = ExceptionFactory("KeyChangesAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized into the key-change list type and cast directly; a null
            // result becomes Data unchanged.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Indicates natural key changes that have been captured by the change tracking feature for a given point in time 
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> KeyChangesAssessmentReportingMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async key-change call and returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> localVarResponse = await KeyChangesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Indicates natural key changes that have been captured by the change tracking feature for a given point in time 
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>>> KeyChangesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same request as the synchronous key-change call, awaited through CallApiAsync.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/keyChanges";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (offset != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) localVariableQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (snapshotIdentifier != null) localVariableHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.GET, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Evaluated after the await, so the factory current at that moment is applied.
                Exception exception = ExceptionFactory("KeyChangesAssessmentReportingMethodDescriptors", localVariableResponse);
                if (exception != null) throw exception;
            }

            // The same direct cast as in the synchronous key-change call.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(localVariableResponse, typeof(List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates an item and drops the ApiResponse, so nothing from the server's reply, not even
        /// its headers, reaches the caller of this form.
        /// </summary>
        public void PostAssessmentReportingMethodDescriptor (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor)
        {
             PostAssessmentReportingMethodDescriptorWithHttpInfo(assessmentReportingMethodDescriptor);
        }

        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostAssessmentReportingMethodDescriptorWithHttpInfo (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor)
        {
            // verify the required parameter 'assessmentReportingMethodDescriptor' is set
            if (assessmentReportingMethodDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'assessmentReportingMethodDescriptor' when calling AssessmentReportingMethodDescriptorsApi->PostAssessmentReportingMethodDescriptor");

            // The POST goes to the collection path. No path or query parameters are added; the
            // model travels only in the body.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // The model is passed to ApiClient.Serialize, and the serialized result becomes the
            // request body handed to CallApi.
            if (assessmentReportingMethodDescriptor != null && assessmentReportingMethodDescriptor.GetType() != typeof(byte[]))
            {
                localVariablePostBody = this.Configuration.ApiClient.Serialize(assessmentReportingMethodDescriptor); // http body (model) parameter
            }
            else
            {
                localVariablePostBody = assessmentReportingMethodDescriptor; // byte array
            }

            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is added the same way as in the other operations, after the body has
                // been prepared.
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.POST, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the create's own operation name, shared with the async create.
                Exception exception = ExceptionFactory("PostAssessmentReportingMethodDescriptor", localVariableResponse);
                if (exception != null) throw exception;
            }

            // Data is null; any body in the server's reply is not deserialized.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAssessmentReportingMethodDescriptorAsync (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor)
        {
             // Awaits the async create and discards its ApiResponse.
             await PostAssessmentReportingMethodDescriptorAsyncWithHttpInfo(assessmentReportingMethodDescriptor);

        }

        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostAssessmentReportingMethodDescriptorAsyncWithHttpInfo (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor)
        {
            // verify the required parameter 'assessmentReportingMethodDescriptor' is set
            if (assessmentReportingMethodDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'assessmentReportingMethodDescriptor' when calling AssessmentReportingMethodDescriptorsApi->PostAssessmentReportingMethodDescriptor");

            // The async form of the create. A null model surfaces as a faulted task rather than an
            // immediate throw.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // Serialized through ApiClient.Serialize, as in the synchronous create.
            if (assessmentReportingMethodDescriptor != null && assessmentReportingMethodDescriptor.GetType() != typeof(byte[]))
            {
                localVariablePostBody = this.Configuration.ApiClient.Serialize(assessmentReportingMethodDescriptor); // http body (model) parameter
            }
            else
            {
                localVariablePostBody = assessmentReportingMethodDescriptor; // byte array
            }

            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.POST, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentReportingMethodDescriptor", localVariableResponse);
                if (exception != null) throw exception;
            }

            // As in the synchronous create, only the status code and headers are returned, and
            // Data stays null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Replaces the item at id with the given model. Both are required, and ifMatch is
        /// optional.
        /// </summary>
        public void PutAssessmentReportingMethodDescriptor (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null)
        {
             // Drops the ApiResponse; failures show only as exceptions.
             PutAssessmentReportingMethodDescriptorWithHttpInfo(id, assessmentReportingMethodDescriptor, ifMatch);
        }

        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutAssessmentReportingMethodDescriptorWithHttpInfo (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->PutAssessmentReportingMethodDescriptor");
            // verify the required parameter 'assessmentReportingMethodDescriptor' is set
            if (assessmentReportingMethodDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'assessmentReportingMethodDescriptor' when calling AssessmentReportingMethodDescriptorsApi->PutAssessmentReportingMethodDescriptor");

            // Both checks above run before anything is built. A null id is tested first, so a call
            // with both arguments null reports only id in its ApiException message.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            // The id fills the {id} placeholder, as in delete and the by-id fetch.
            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. It is added with Add, so a default header with the
            // same exact name throws ArgumentException.
            if (ifMatch != null) localVariableHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The model is serialized after the id and If-Match have been recorded. All parts
            // reach CallApi together, so their order here does not change the request.
            if (assessmentReportingMethodDescriptor != null && assessmentReportingMethodDescriptor.GetType() != typeof(byte[]))
            {
                localVariablePostBody = this.Configuration.ApiClient.Serialize(assessmentReportingMethodDescriptor); // http body (model) parameter
            }
            else
            {
                localVariablePostBody = assessmentReportingMethodDescriptor; // byte array
            }

            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization entry, as in the other
                // operations.
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(localVariablePath, 
                RestSharp.Method.PUT, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async replace.
                Exception exception = ExceptionFactory("PutAssessmentReportingMethodDescriptor", localVariableResponse);
                if (exception != null) throw exception;
            }

            // Data is null; the reply body is not read.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAssessmentReportingMethodDescriptorAsync (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null)
        {
             // Awaits the async replace and discards its result.
             await PutAssessmentReportingMethodDescriptorAsyncWithHttpInfo(id, assessmentReportingMethodDescriptor, ifMatch);

        }

        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutAssessmentReportingMethodDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling AssessmentReportingMethodDescriptorsApi->PutAssessmentReportingMethodDescriptor");
            // verify the required parameter 'assessmentReportingMethodDescriptor' is set
            if (assessmentReportingMethodDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'assessmentReportingMethodDescriptor' when calling AssessmentReportingMethodDescriptorsApi->PutAssessmentReportingMethodDescriptor");

            // Because this method is async, a null id or model surfaces as a faulted task.
            // Otherwise the request matches the synchronous replace.
            var localVariablePath = "/ralvobex/assessmentReportingMethodDescriptors/{id}";
            var localVariablePathParams = new Dictionary<String, String>();
            var localVariableQueryParams = new List<KeyValuePair<String, String>>();
            var localVariableHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVariableFormParams = new Dictionary<String, String>();
            var localVariableFileParams = new Dictionary<String, FileParameter>();
            Object localVariablePostBody = null;

            // to determine the Content-Type header
            String[] localVariableHttpContentTypes = new String[] {
                "application/json"
            };
            String localVariableHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVariableHttpContentTypes);

            // to determine the Accept header
            String[] localVariableHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVariableHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVariableHttpHeaderAccepts);
            if (localVariableHttpHeaderAccept != null)
                localVariableHeaderParams.Add("Accept", localVariableHttpHeaderAccept);

            if (id != null) localVariablePathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional If-Match header is added as in the synchronous form.
            if (ifMatch != null) localVariableHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // Serialized through ApiClient.Serialize before the request is sent with CallApiAsync.
            if (assessmentReportingMethodDescriptor != null && assessmentReportingMethodDescriptor.GetType() != typeof(byte[]))
            {
                localVariablePostBody = this.Configuration.ApiClient.Serialize(assessmentReportingMethodDescriptor); // http body (model) parameter
            }
            else
            {
                localVariablePostBody = assessmentReportingMethodDescriptor; // byte array
            }

            // authentication (OAuth2) required 
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                localVariableHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVariableResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVariablePath, 
                RestSharp.Method.PUT, localVariableQueryParams, localVariablePostBody, localVariableHeaderParams, localVariableFormParams, localVariableFileParams,
                localVariablePathParams, localVariableHttpContentType);

            int localVarStatusCode = (int) localVariableResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Read after the await, so a factory swapped during the request is the one
                // applied.
                Exception exception = ExceptionFactory("PutAssessmentReportingMethodDescriptor", localVariableResponse);
                if (exception != null) throw exception;
            }

            // Only the status code and headers come back; Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVariableResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
