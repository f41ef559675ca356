using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Client for the assessment administration participation resource. Each operation comes in
    /// four forms: a plain call, a WithHttpInfo call that also returns the status code and headers,
    /// and async versions of both. Every call reads its settings from Configuration when it runs,
    /// so changes to Configuration affect later calls.
    /// </summary>
    public class AssessmentAdministrationParticipationsApi : IAssessmentAdministrationParticipationsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that always returns null, so no exception is raised from a response.
        /// Both constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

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
            // This reads the base URL from the RestSharp client in Configuration.ApiClient, not
            // from a field on this class. Replacing Configuration or its ApiClient changes the
            // value returned here.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            // Every request method reads this getter after the response arrives. A multicast
            // delegate therefore makes each call throw at that point, even after the request has
            // already been sent.
            get
            {
                // A delegate with more than one target could return different exceptions from each
                // target, and only the last result would be kept. This check rejects that case so
                // exactly one factory decides what to throw.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts null and multicast delegates without complaint. A null factory
            // turns off all error handling in the request methods, and a multicast one causes the
            // getter to throw on the next call.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentAdministrationParticipationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public AssessmentAdministrationParticipationsApi(String basePath)
        {
            // This builds a Configuration that belongs only to this instance. Other Api instances
            // do not see it.
            this.Configuration = new Client.Configuration { BasePath = basePath };

            // The default factory is set through the property, not the field. A caller that wants
            // different error handling must set ExceptionFactory after construction.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentAdministrationParticipationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public AssessmentAdministrationParticipationsApi(Client.Configuration configuration = null)
        {
            // Without an argument, this instance uses the shared Configuration.Default. Any change
            // made through this instance, such as an access token or default header, is then seen
            // by every other client using the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This runs on both branches, so a Configuration passed in does not bring its own
            // exception factory into this instance.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // This wraps the live Configuration.DefaultHeader dictionary rather than a copy. Later
            // changes to Configuration show through the returned view, but the view itself cannot
            // be changed.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to Configuration, so with the shared default it affects all clients that
            // use Configuration.Default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns></returns>
        public void DeleteAssessmentAdministrationParticipationById (string id, string ifMatch = null)
        {
            
            // The HTTP info is discarded. Errors reach the caller only as exceptions thrown by the
            // ExceptionFactory.
            DeleteAssessmentAdministrationParticipationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteAssessmentAdministrationParticipationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->DeleteAssessmentAdministrationParticipationById");

            // The {id} placeholder is filled from pathParams by ApiClient. The name "id" must
            // match the key added below.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the default headers, so headers added for this request never change
            // Configuration.DefaultHeader. Because Dictionary.Add is used for Accept and If-Match
            // below, a default header with either name makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE sends no body, so this stays null.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is chosen even for bodyless requests and is passed to CallApi with
            // the rest.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If this returns null, no Accept header is added.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // After the null check above, this condition always holds. The id is turned into text
            // by ApiClient.ParameterToString.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // If-Match carries the ETag for optimistic concurrency. When it is omitted, the delete
            // goes ahead without a version check.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This cast keeps the numeric value of the RestSharp status code. A transport failure
            // with no HTTP reply gives RestSharp's zero status.
            int statusCode = (int) response.StatusCode;

            // The factory decides which responses are errors. The status code alone never throws
            // here.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one the factory puts in its exception. The
                // WithHttpInfo form and the plain form share this name.
                Exception exception = ExceptionFactory("DeleteAssessmentAdministrationParticipationById", response);
                // A null result means the response counts as success, and the method goes on to
                // build the ApiResponse.
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys through ToDictionary, which throws
            // ArgumentException if the response repeats a header name. The data is null because
            // DELETE returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentAdministrationParticipationByIdAsync (string id, string ifMatch = null)
        {
             // Same flow as the synchronous form. The ApiResponse is awaited and then dropped.
             await DeleteAssessmentAdministrationParticipationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentAdministrationParticipationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->DeleteAssessmentAdministrationParticipationById");

            // Async twin of the synchronous delete. The two bodies must change together, because
            // the path, headers and operation name are repeated in each.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy of the default headers, as in the synchronous form. A default Accept
            // or If-Match header makes the Add calls below throw.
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // If-Match is only sent when the caller supplies it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // As in the synchronous form, the status is read before the factory can throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous delete, so the factory cannot tell the
                // sync and async forms apart.
                Exception exception = ExceptionFactory("DeleteAssessmentAdministrationParticipationById", response);
                if (exception != null) throw exception;
            }

            // The data is null because DELETE returns no body. Repeated response header names make
            // ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete> DeletesAssessmentAdministrationParticipations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
             // Returns only the list of deleted records. The status and headers, including any
             // total count the server sends back, are dropped.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>> localVarResponse = DeletesAssessmentAdministrationParticipationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // This may be null if Deserialize gives null for an empty body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete> > DeletesAssessmentAdministrationParticipationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // The literal segment "deletes" selects the deleted-records feed for this resource,
            // not a single record.
            var path = "/ralvobex/assessmentAdministrationParticipations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy. A default Accept header would clash with the Add call
            // below.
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

            // Each query pair is added only when its value is non-null. An unset argument leaves
            // the server's own default in force rather than sending an empty value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent exactly as given. No check is made
            // that the minimum does not exceed the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount asks the server for a full count. That count reaches the caller only
            // through the headers of the WithHttpInfo form.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // Use-Snapshot travels as a header, not a query pair, and is turned into text by
            // ParameterToString.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // As in the other calls, the status is captured before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name identifies the deleted-records feed in any exception the
                // factory builds.
                Exception exception = ExceptionFactory("DeletesAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of deleted-record entries. Headers with
            // repeated names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>> DeletesAssessmentAdministrationParticipationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async form. It returns only the deserialized list.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>> localVarResponse = await DeletesAssessmentAdministrationParticipationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>>> DeletesAssessmentAdministrationParticipationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Async twin of the deleted-records request. It must stay in step with the synchronous
            // body.
            var path = "/ralvobex/assessmentAdministrationParticipations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // The query parameters are built the same way as in the synchronous form. Null
            // arguments are left out.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // The Use-Snapshot header is sent only when the caller sets it.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("DeletesAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into the deleted-record list type.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A string token that indicates which page of results to return. (optional)</param>
        /// <param name="pageSize">The maximum number of items to return in each results page (up to a maximum of 100) (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentAdministrationParticipation&gt;</returns>
        public List<RalvoBexAssessmentAdministrationParticipation> GetAssessmentAdministrationParticipations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {
            
             // Returns only the list. Any total count the server reports in headers is lost, so
             // use the WithHttpInfo form to read it.
             ApiResponse<List<RalvoBexAssessmentAdministrationParticipation>> localVarResponse = GetAssessmentAdministrationParticipationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, administrationIdentifier, assessmentIdentifier, assigningEducationOrganizationId, _namespace, participatingEducationOrganizationId, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A string token that indicates which page of results to return. (optional)</param>
        /// <param name="pageSize">The maximum number of items to return in each results page (up to a maximum of 100) (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentAdministrationParticipation&gt;</returns>
        public ApiResponse< List<RalvoBexAssessmentAdministrationParticipation> > GetAssessmentAdministrationParticipationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {

            // The collection path with no id. Filters are passed as query pairs below.
            var path = "/ralvobex/assessmentAdministrationParticipations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy of the default headers. A default Accept header clashes with
            // Dictionary.Add.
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

            // offset and limit are one way to page. pageToken and pageSize below are another. This
            // method sends any combination given and leaves the server to accept or reject it.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // The documented upper limit for pageSize is 100. It is not checked here, so a larger
            // value reaches the server unchanged.
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (administrationIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationIdentifier", administrationIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            if (assigningEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningEducationOrganizationId", assigningEducationOrganizationId)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword. The query key
            // sent is "namespace", and that string must not gain the underscore.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (participatingEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participatingEducationOrganizationId", participatingEducationOrganizationId)); // query parameter
            // Here id is an optional filter sent as a query pair. In the ById methods, id goes
            // into the path instead.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            // The Use-Snapshot header is added only when the caller sets it.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the collection fetch, used by the factory.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of records. The result may be null if the body
            // is empty.
            return new ApiResponse<List<RalvoBexAssessmentAdministrationParticipation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentAdministrationParticipation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentAdministrationParticipation>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A string token that indicates which page of results to return. (optional)</param>
        /// <param name="pageSize">The maximum number of items to return in each results page (up to a maximum of 100) (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentAdministrationParticipation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAssessmentAdministrationParticipation>> GetAssessmentAdministrationParticipationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {
             // Async form. It returns only the list.
             ApiResponse<List<RalvoBexAssessmentAdministrationParticipation>> localVarResponse = await GetAssessmentAdministrationParticipationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, administrationIdentifier, assessmentIdentifier, assigningEducationOrganizationId, _namespace, participatingEducationOrganizationId, id, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A string token that indicates which page of results to return. (optional)</param>
        /// <param name="pageSize">The maximum number of items to return in each results page (up to a maximum of 100) (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentAdministrationParticipation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentAdministrationParticipation>>> GetAssessmentAdministrationParticipationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {

            // Async twin of the collection fetch. It must stay in step with the synchronous body.
            var path = "/ralvobex/assessmentAdministrationParticipations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // Query pairs are built in the same order and with the same keys as the synchronous
            // form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (administrationIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationIdentifier", administrationIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            if (assigningEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningEducationOrganizationId", assigningEducationOrganizationId)); // query parameter
            // The key is "namespace" without the underscore, as in the synchronous form.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (participatingEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participatingEducationOrganizationId", participatingEducationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            // The Use-Snapshot header is sent only when set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous fetch.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized just as in the synchronous form.
            return new ApiResponse<List<RalvoBexAssessmentAdministrationParticipation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentAdministrationParticipation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentAdministrationParticipation>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>RalvoBexAssessmentAdministrationParticipation</returns>
        public RalvoBexAssessmentAdministrationParticipation GetAssessmentAdministrationParticipationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            
             // Returns only the record. After an If-None-Match match, the server's reply may carry
             // no body, and Data may then be null.
             ApiResponse<RalvoBexAssessmentAdministrationParticipation> localVarResponse = GetAssessmentAdministrationParticipationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentAdministrationParticipation</returns>
        public ApiResponse< RalvoBexAssessmentAdministrationParticipation > GetAssessmentAdministrationParticipationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->GetAssessmentAdministrationParticipationsById");

            // The {id} placeholder is filled from pathParams below.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers. A default If-None-Match,
            // Use-Snapshot or Accept header would make the Add calls below throw.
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

            // This condition always holds here because of the required-parameter check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // If-None-Match takes an ETag from an earlier reply so that the server can skip
            // sending an unchanged record. Whether such a reply counts as an error is up to the
            // ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added after If-None-Match. Both use Add, so each name may appear
            // only once in the headers.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the single-record fetch.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into one record.
            return new ApiResponse<RalvoBexAssessmentAdministrationParticipation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentAdministrationParticipation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentAdministrationParticipation)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of RalvoBexAssessmentAdministrationParticipation</returns>
        public async System.Threading.Tasks.Task<RalvoBexAssessmentAdministrationParticipation> GetAssessmentAdministrationParticipationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Async form. It returns only the record.
             ApiResponse<RalvoBexAssessmentAdministrationParticipation> localVarResponse = await GetAssessmentAdministrationParticipationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentAdministrationParticipation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentAdministrationParticipation>> GetAssessmentAdministrationParticipationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->GetAssessmentAdministrationParticipationsById");

            // Async twin of the single-record fetch. It must stay in step with the synchronous
            // body.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // The id goes into the path, not the query.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // The conditional-fetch header is sent only when an ETag is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipationsById", response);
                if (exception != null) throw exception;
            }

            // A single record is deserialized, as in the synchronous form.
            return new ApiResponse<RalvoBexAssessmentAdministrationParticipation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentAdministrationParticipation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentAdministrationParticipation)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of items to include in the result. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetAssessmentAdministrationParticipationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {
            
             // Returns only the partition result model.
             ApiResponse<InlineResponse200> localVarResponse = GetAssessmentAdministrationParticipationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, administrationIdentifier, assessmentIdentifier, assigningEducationOrganizationId, _namespace, participatingEducationOrganizationId, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of items to include in the result. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetAssessmentAdministrationParticipationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {

            // The "partitions" segment asks the server to split the matching records into
            // partitions rather than return them.
            var path = "/ralvobex/assessmentAdministrationParticipations/partitions";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers.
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

            // The documented default of 100 is applied by the server. When number is null, nothing
            // is sent.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (administrationIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationIdentifier", administrationIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            if (assigningEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningEducationOrganizationId", assigningEducationOrganizationId)); // query parameter
            // The query key is "namespace", as in the collection fetch.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (participatingEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participatingEducationOrganizationId", participatingEducationOrganizationId)); // query parameter
            // The same filters as the collection fetch limit which records are split into
            // partitions.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the partition request.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200, not a list.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of items to include in the result. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetAssessmentAdministrationParticipationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {
             // Async form. It returns only the partition result.
             ApiResponse<InlineResponse200> localVarResponse = await GetAssessmentAdministrationParticipationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, administrationIdentifier, assessmentIdentifier, assigningEducationOrganizationId, _namespace, participatingEducationOrganizationId, id, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of items to include in the result. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="administrationIdentifier">The identifier for this administration adherent to the Content-Independent Metadata Delivery Specification for Tests. (optional)</param>
        /// <param name="assessmentIdentifier">A unique alphanumeric code assigned to an assessment. (optional)</param>
        /// <param name="assigningEducationOrganizationId">Identifier for the Education Organization having the assignment authority for a StudentAssessment. (optional)</param>
        /// <param name="_namespace">The namespace containing alphanumeric characters separated by dots. (optional)</param>
        /// <param name="participatingEducationOrganizationId">Identifier for the participating Education Organization. (optional)</param>
        /// <param name="id">The RalvoBex UUID for the data model item. (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAssessmentAdministrationParticipationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? participatingEducationOrganizationId = null, string id = null, bool? useSnapshot = null)
        {

            // Async twin of the partition request. It must stay in step with the synchronous body.
            var path = "/ralvobex/assessmentAdministrationParticipations/partitions";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // The partition count is sent only when given.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (administrationIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationIdentifier", administrationIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            if (assigningEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningEducationOrganizationId", assigningEducationOrganizationId)); // query parameter
            // The query key is "namespace", as in the synchronous form.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (participatingEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participatingEducationOrganizationId", participatingEducationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetAssessmentAdministrationParticipationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange> KeyChangesAssessmentAdministrationParticipations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
             // Returns only the list of key-change entries.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>> localVarResponse = KeyChangesAssessmentAdministrationParticipationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange> > KeyChangesAssessmentAdministrationParticipationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // The "keyChanges" segment selects the feed of records whose keys were changed.
            var path = "/ralvobex/assessmentAdministrationParticipations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers.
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

            // Paging and change-version pairs are sent only when set, as in the deleted-records
            // feed.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // The Use-Snapshot header is sent only when set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the key-change feed.
                Exception exception = ExceptionFactory("KeyChangesAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of key-change entries.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>> KeyChangesAssessmentAdministrationParticipationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async form. It returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>> localVarResponse = await KeyChangesAssessmentAdministrationParticipationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if a GET with collection should return a count of all items that the query would return (no matter the paging) (optional)</param>
        /// <param name="useSnapshot">When set to true, indicates that queries against snapshot-enabled resources should run against the snapshot database. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>>> KeyChangesAssessmentAdministrationParticipationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Async twin of the key-change request. It must stay in step with the synchronous
            // body.
            var path = "/ralvobex/assessmentAdministrationParticipations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // The query parameters are built the same way as in the synchronous form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // The Use-Snapshot header is sent only when set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("KeyChangesAssessmentAdministrationParticipations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <returns></returns>
        public void PostAssessmentAdministrationParticipation (RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation)
        {
            
            // The HTTP info is dropped, so the caller gets no status code or headers from a
            // create.
            PostAssessmentAdministrationParticipationWithHttpInfo(assessmentAdministrationParticipation);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostAssessmentAdministrationParticipationWithHttpInfo (RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation)
        {
            // verify the required parameter 'assessmentAdministrationParticipation' is set
            if (assessmentAdministrationParticipation == null)
                throw new ApiException(400, "Missing required parameter 'assessmentAdministrationParticipation' when calling AssessmentAdministrationParticipationsApi->PostAssessmentAdministrationParticipation");

            // POST goes to the collection path. The record identity comes from the body, not the
            // URL.
            var path = "/ralvobex/assessmentAdministrationParticipations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers. A default Accept header would clash
            // with Add.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // This stays null only until the model is serialized below.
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

            // The null check above means this branch always serializes the model through
            // ApiClient.Serialize.
            if (assessmentAdministrationParticipation != null && assessmentAdministrationParticipation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(assessmentAdministrationParticipation); // http body (model) parameter
            }
            else
            {
                postBody = assessmentAdministrationParticipation; // byte array
            }

            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the create call.
                Exception exception = ExceptionFactory("PostAssessmentAdministrationParticipation", response);
                if (exception != null) throw exception;
            }

            // The data is null because the create returns no model here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAssessmentAdministrationParticipationAsync (RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation)
        {
             // Async form. The result is awaited and dropped.
             await PostAssessmentAdministrationParticipationAsyncWithHttpInfo(assessmentAdministrationParticipation);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentAdministrationParticipationAsyncWithHttpInfo (RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation)
        {
            // verify the required parameter 'assessmentAdministrationParticipation' is set
            if (assessmentAdministrationParticipation == null)
                throw new ApiException(400, "Missing required parameter 'assessmentAdministrationParticipation' when calling AssessmentAdministrationParticipationsApi->PostAssessmentAdministrationParticipation");

            // Async twin of the create. It must stay in step with the synchronous body.
            var path = "/ralvobex/assessmentAdministrationParticipations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            // The model is serialized as in the synchronous form.
            if (assessmentAdministrationParticipation != null && assessmentAdministrationParticipation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(assessmentAdministrationParticipation); // http body (model) parameter
            }
            else
            {
                postBody = assessmentAdministrationParticipation; // byte array
            }

            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous create.
                Exception exception = ExceptionFactory("PostAssessmentAdministrationParticipation", response);
                if (exception != null) throw exception;
            }

            // The data is null because no model is returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns></returns>
        public void PutAssessmentAdministrationParticipation (string id, RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation, string ifMatch = null)
        {
            
            // The HTTP info is dropped, so the caller gets no status code or headers from an
            // update.
            PutAssessmentAdministrationParticipationWithHttpInfo(id, assessmentAdministrationParticipation, ifMatch);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutAssessmentAdministrationParticipationWithHttpInfo (string id, RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->PutAssessmentAdministrationParticipation");
            // verify the required parameter 'assessmentAdministrationParticipation' is set
            if (assessmentAdministrationParticipation == null)
                throw new ApiException(400, "Missing required parameter 'assessmentAdministrationParticipation' when calling AssessmentAdministrationParticipationsApi->PutAssessmentAdministrationParticipation");

            // PUT targets a single record by the id in the path.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers. A default If-Match or Accept header
            // would make Add throw.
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

            // The path id is taken from the argument, not from the body.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // The If-Match ETag makes the update conditional. Without it, no version check is
            // sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both required arguments are checked above, so this branch always serializes the
            // model.
            if (assessmentAdministrationParticipation != null && assessmentAdministrationParticipation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(assessmentAdministrationParticipation); // http body (model) parameter
            }
            else
            {
                postBody = assessmentAdministrationParticipation; // byte array
            }

            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the update call.
                Exception exception = ExceptionFactory("PutAssessmentAdministrationParticipation", response);
                if (exception != null) throw exception;
            }

            // The data is null because the update returns no model here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAssessmentAdministrationParticipationAsync (string id, RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation, string ifMatch = null)
        {
             // Async form. The result is awaited and dropped.
             await PutAssessmentAdministrationParticipationAsyncWithHttpInfo(id, assessmentAdministrationParticipation, ifMatch);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="assessmentAdministrationParticipation"></param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentAdministrationParticipationAsyncWithHttpInfo (string id, RalvoBexAssessmentAdministrationParticipation assessmentAdministrationParticipation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentAdministrationParticipationsApi->PutAssessmentAdministrationParticipation");
            // verify the required parameter 'assessmentAdministrationParticipation' is set
            if (assessmentAdministrationParticipation == null)
                throw new ApiException(400, "Missing required parameter 'assessmentAdministrationParticipation' when calling AssessmentAdministrationParticipationsApi->PutAssessmentAdministrationParticipation");

            // Async twin of the update. It must stay in step with the synchronous body.
            var path = "/ralvobex/assessmentAdministrationParticipations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // The conditional-update header is sent only when an ETag is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized as in the synchronous form.
            if (assessmentAdministrationParticipation != null && assessmentAdministrationParticipation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(assessmentAdministrationParticipation); // http body (model) parameter
            }
            else
            {
                postBody = assessmentAdministrationParticipation; // byte array
            }

            // authentication (OauthSecurity) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous update.
                Exception exception = ExceptionFactory("PutAssessmentAdministrationParticipation", response);
                if (exception != null) throw exception;
            }

            // The data is null because no model is returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
