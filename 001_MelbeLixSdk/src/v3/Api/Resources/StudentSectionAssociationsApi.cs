using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentSectionAssociationsApi : IStudentSectionAssociationsApi, IApiAccessor
    {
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
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the live RestClient, so it reflects any ApiClient swapped into
            // Configuration after construction.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial factory never produces an exception. Both constructors replace it with the
        /// shared default right away, so this value applies only if that assignment is removed.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only the last handler's exception, so the
                // getter refuses it. The check runs on every read, and every request reads this
                // property twice. Null passes through, and callers then skip the exception step
                // entirely.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Callers get a read-only wrapper over the live dictionary. Entries added later
            // through Configuration show up in it, but the wrapper cannot be used to change them.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This forwards to Configuration, so the header applies to every API object that
            // shares the same Configuration instance.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        /// <returns></returns>
        public StudentSectionAssociationsApi(string basePath)
        {
            // This builds a private Configuration for this instance only. Headers and tokens added
            // later are not shared with the static default.
            this.Configuration = new Configuration() { BasePath = basePath };

            // This runs after Configuration is set. It goes through the property setter, so a
            // later assignment by the caller replaces it for every call on this instance.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentSectionAssociationsApi(Configuration configuration = null)
        {
            // When no configuration is passed, the shared static default is used. Header, token or
            // client changes made through this instance then affect every other instance that also
            // uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same default factory. A caller who wants responses to
            // pass through unchecked must set ExceptionFactory to null or to a delegate that
            // returns null.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a studentSectionAssociation using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteStudentSectionAssociationById (string id, string ifMatch = null)
        {
             // The status and headers are discarded. Failures surface only as an exception thrown
             // by the factory.
             DeleteStudentSectionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a studentSectionAssociation using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentSectionAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the default headers, so the Accept, If-Match and Authorization
            // entries added below never leak back into Configuration. Dictionary.Add throws
            // ArgumentException if the defaults already hold Accept or If-Match under the same key
            // casing. Authorization uses the indexer, so it overwrites instead.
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

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given. Without it the delete has no
            // concurrency precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization entry copied from the default headers.
                // When the token is null or empty, whatever default header exists is sent
                // unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check so the returned ApiResponse carries the
            // exact code the server sent.
            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The operation name passed here lets one shared factory tell endpoints apart
                 // when it builds its message. Returning null means the response is accepted as it
                 // is.
                 Exception exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                 if (exception != null) throw exception;
             }

            // The body is ignored and Data is always null for this operation. Header names must be
            // unique, because ToDictionary throws on duplicate keys.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Deletes a studentSectionAssociation using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSectionAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Same as the synchronous delete, awaited. Any exception from the factory or the
             // request propagates through the task.
             await DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a studentSectionAssociation using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy isolates this request's headers from Configuration, just as in the
            // synchronous path. A duplicate Accept or If-Match key throws ArgumentException.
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

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The header is added only when ifMatch is non-null. An empty string is still sent as
            // an empty If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This is the same overwrite rule as the synchronous path. A token set on
                // Configuration while the call is in flight does not affect this request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured after the await, so it reflects the final response.
            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The name matches the synchronous variant, so a factory cannot tell a sync call
                 // from an async one.
                 Exception exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                 if (exception != null) throw exception;
             }

            // Data is null here. Duplicate header names make ToDictionary throw after the request
            // has already succeeded.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Deletes use this method to bulk delete studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to include in the deletes results. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to include in the deletes results. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public List<RalvoBexStudentSectionAssociation> DeletesStudentSectionAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // This returns only the deserialized list. Paging headers such as the total count are
             // dropped; call the WithHttpInfo variant to keep them.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = DeletesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             // This can be null when the body is empty or cannot be deserialized.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Deletes use this method to bulk delete studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to include in the deletes results. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to include in the deletes results. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSectionAssociation> > DeletesStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

    		// This GET returns deleted records for synchronisation. It changes nothing on the
    		// server, despite the method name.
    		var path = "/ralvobex/studentSectionAssociations/deletes";

            // path parameters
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
            // Each filter is sent only when non-null, so the server defaults apply (offset 0,
            // limit 25). Zero is a value and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // No client-side bound is applied. Values over the documented maximum of 500 go to the
            // server as given.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent. Sending only one gives an open-ended
            // range on the other side.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When no token is set, the request goes out without a bearer header unless a
                // default header supplies one.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The factory runs before deserialization, so an error body is never parsed as a
                 // list when the factory throws.
                 Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                 if (exception != null) throw exception;
             }

            // Deserialize runs only after the factory accepts the response. A successful but empty
            // body yields null Data, not an empty list.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Deletes use this method to bulk delete studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to include in the deletes results. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to include in the deletes results. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> DeletesStudentSectionAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only Data is returned, so response headers are lost.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = await DeletesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Deletes use this method to bulk delete studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to include in the deletes results. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to include in the deletes results. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSectionAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

    		var path = "/ralvobex/studentSectionAssociations/deletes";

            // path parameters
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
            // This is the same conditional query building as the synchronous variant. Null skips
            // the parameter and zero is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The limit is passed through unchecked. With the defaults, offset 0 and limit 25 give
            // records 1 to 25; offset 25 gives records 26 to 50.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read when the request is built, not when it is sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The operation name is shared with the synchronous variant.
                 Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                 if (exception != null) throw exception;
             }

            // Deserialization follows the factory check, the same as the synchronous path.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves use this method to retrieve studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to search. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to search. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will ont be returned. (optional, default to true)</param>
        /// <param name="beginDate">Indicates the begin date for the studentSectionAssociation of the enrollment. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the School that identifies the course offered. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. This identifier could be the primary, unique key for the School entity. (optional)</param>
        /// <param name="schoolYear">The identification of the scholastic year. (optional)</param>
        /// <param name="sectionIdentifier">An identifier for the Section that the student is associated. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the term. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor">An identifier for status of student attempt to enroll. (optional)</param>
        /// <param name="repeatIdentifierDescriptor">An identifier for whether the course is being repeated (optional)</param>
        /// <param name="endDate">The end date for the student section enrollment. (optional)</param>
        /// <param name="homeroomIndicator">An indicator of whether the section is the student&#39;s homeroom.  If homeRoomIndicator is represented in the model, then the first match on an enrollment in a homeroom section that has a non-null homeRoomIndicator defines the student&#39;s single current homeroom.  If a school has two or more active homeroom enrollments, then the one with the earlier beginDate is the homeroom. (optional)</param>
        /// <param name="id">A universally unique identifier for the studentSectionAssociation. (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion">When creating or updating the TeacherStudentDataLink, this indicates that the student-section association should be excluded in the calculation. Students that should be excluded may include Study hall or April babies. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null)
        {
             // The argument order must match the WithHttpInfo signature exactly. Several adjacent
             // parameters share a type, such as int? and string, so a swap would still compile.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = GetStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion);
             // Total-Count arrives in a header and is lost here. Use the WithHttpInfo variant to
             // read it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves use this method to retrieve studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to search. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to search. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will ont be returned. (optional, default to true)</param>
        /// <param name="beginDate">Indicates the begin date for the studentSectionAssociation of the enrollment. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the School that identifies the course offered. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. This identifier could be the primary, unique key for the School entity. (optional)</param>
        /// <param name="schoolYear">The identification of the scholastic year. (optional)</param>
        /// <param name="sectionIdentifier">An identifier for the Section that the student is associated. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the term. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor">An identifier for status of student attempt to enroll. (optional)</param>
        /// <param name="repeatIdentifierDescriptor">An identifier for whether the course is being repeated (optional)</param>
        /// <param name="endDate">The end date for the student section enrollment. (optional)</param>
        /// <param name="homeroomIndicator">An indicator of whether the section is the student&#39;s homeroom.  If homeRoomIndicator is represented in the model, then the first match on an enrollment in a homeroom section that has a non-null homeRoomIndicator defines the student&#39;s single current homeroom.  If a school has two or more active homeroom enrollments, then the one with the earlier beginDate is the homeroom. (optional)</param>
        /// <param name="id">A universally unique identifier for the studentSectionAssociation. (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion">When creating or updating the TeacherStudentDataLink, this indicates that the student-section association should be excluded in the calculation. Students that should be excluded may include Study hall or April babies. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSectionAssociation> > GetStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null)
        {

    		var path = "/ralvobex/studentSectionAssociations";

            // path parameters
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
            // Each filter adds one query pair only when non-null. The order of the pairs follows
            // the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is a value and is sent. Null leaves the server default in place, which is to
            // return Total-Count.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime is formatted by ParameterToKeyValuePairs, so the text the server
            // receives depends on ApiClient's date handling.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // schoolId and schoolYear are sent as integers. Zero is still sent, because only null
            // skips them.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            // This id is a query filter on the collection, not the path segment used by the by-id
            // operations.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This uses the same overwrite behaviour as the other operations.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept so callers of the WithHttpInfo variant can separate success
            // codes.
            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The name passed to the factory is the plain operation name without the
                 // WithHttpInfo suffix.
                 Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                 if (exception != null) throw exception;
             }

            // The list is deserialized only after the factory accepts the response, and null Data
            // is possible.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves use this method to retrieve studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to search. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to search. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will ont be returned. (optional, default to true)</param>
        /// <param name="beginDate">Indicates the begin date for the studentSectionAssociation of the enrollment. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the School that identifies the course offered. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. This identifier could be the primary, unique key for the School entity. (optional)</param>
        /// <param name="schoolYear">The identification of the scholastic year. (optional)</param>
        /// <param name="sectionIdentifier">An identifier for the Section that the student is associated. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the term. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor">An identifier for status of student attempt to enroll. (optional)</param>
        /// <param name="repeatIdentifierDescriptor">An identifier for whether the course is being repeated (optional)</param>
        /// <param name="endDate">The end date for the student section enrollment. (optional)</param>
        /// <param name="homeroomIndicator">An indicator of whether the section is the student&#39;s homeroom.  If homeRoomIndicator is represented in the model, then the first match on an enrollment in a homeroom section that has a non-null homeRoomIndicator defines the student&#39;s single current homeroom.  If a school has two or more active homeroom enrollments, then the one with the earlier beginDate is the homeroom. (optional)</param>
        /// <param name="id">A universally unique identifier for the studentSectionAssociation. (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion">When creating or updating the TeacherStudentDataLink, this indicates that the student-section association should be excluded in the calculation. Students that should be excluded may include Study hall or April babies. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null)
        {
             // The argument order must match the async WithHttpInfo signature, for the same reason
             // as the synchronous wrapper.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = await GetStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion);
             // Only Data is returned, and it can be null.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves use this method to retrieve studentSectionAssociation resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of records to retrieve per query. The maximum allowed value is &#39;500&#39;. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronous replication to indicate the lower bound of the change version range to search. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronous replication to indicate the upper bound of the change version range to search. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will ont be returned. (optional, default to true)</param>
        /// <param name="beginDate">Indicates the begin date for the studentSectionAssociation of the enrollment. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the School that identifies the course offered. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. This identifier could be the primary, unique key for the School entity. (optional)</param>
        /// <param name="schoolYear">The identification of the scholastic year. (optional)</param>
        /// <param name="sectionIdentifier">An identifier for the Section that the student is associated. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the term. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor">An identifier for status of student attempt to enroll. (optional)</param>
        /// <param name="repeatIdentifierDescriptor">An identifier for whether the course is being repeated (optional)</param>
        /// <param name="endDate">The end date for the student section enrollment. (optional)</param>
        /// <param name="homeroomIndicator">An indicator of whether the section is the student&#39;s homeroom.  If homeRoomIndicator is represented in the model, then the first match on an enrollment in a homeroom section that has a non-null homeRoomIndicator defines the student&#39;s single current homeroom.  If a school has two or more active homeroom enrollments, then the one with the earlier beginDate is the homeroom. (optional)</param>
        /// <param name="id">A universally unique identifier for the studentSectionAssociation. (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion">When creating or updating the TeacherStudentDataLink, this indicates that the student-section association should be excluded in the calculation. Students that should be excluded may include Study hall or April babies. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSectionAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null)
        {

    		var path = "/ralvobex/studentSectionAssociations";

            // path parameters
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
            // This mirrors the synchronous filters one for one. Keep both lists in step when
            // adding a parameter.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is applied after the filters and overrides a default
                // Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The operation name is the same as the synchronous list call.
                 Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                 if (exception != null) throw exception;
             }

            // Deserialization comes after the factory check.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific studentSectionAssociation based on the identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexStudentSectionAssociation</returns>
        public RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById (string id, string ifNoneMatch = null)
        {
             // A 304 reply to If-None-Match carries no body, so Data can be null when the factory
             // lets that status through.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = GetStudentSectionAssociationsByIdWithHttpInfo(id, ifNoneMatch);
             // A null result can mean either an unchanged resource or an unparsable body. The
             // WithHttpInfo variant gives the status that tells them apart.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific studentSectionAssociation based on the identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSectionAssociation</returns>
        public ApiResponse< RalvoBexStudentSectionAssociation > GetStudentSectionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

    		// The id is substituted into {id} from pathParams; the raw value is never concatenated
    		// into this string.
    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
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

            // The id is required, as checked above. An empty string passes that check and produces
            // a path with an empty segment.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The ETag value is sent verbatim. Any quotes must already be part of the string.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This is the same token rule as the other calls.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is the only reliable way here to tell 200 from 304.
            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // Whether a 304 counts as an error depends entirely on the installed factory.
                 Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                 if (exception != null) throw exception;
             }

            // For a single object, Data is null whenever deserialization produces nothing.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific studentSectionAssociation based on the identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexStudentSectionAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync (string id, string ifNoneMatch = null)
        {
             // The async wrapper drops status and headers, including a new ETag.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = await GetStudentSectionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             // Data can be null here, as in the synchronous wrapper.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific studentSectionAssociation based on the identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSectionAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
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

            // This is the same path substitution as the synchronous variant.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The header is added only when the value is non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at request build time.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The name matches the synchronous by-id call.
                 Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                 if (exception != null) throw exception;
             }

            // Deserialization runs after the factory check.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentSectionAssociation (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
             // This is an upsert by natural key, so the same body may create or update a record.
             // No response data is returned.
             PostStudentSectionAssociationWithHttpInfo(studentSectionAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentSectionAssociationWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

    		// The POST goes to the collection path with no id. The server matches the record by
    		// the key fields in the body.
    		var path = "/ralvobex/studentSectionAssociations";

            // path parameters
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
             // The model is never null here because of the guard above, so it is serialized to
             // JSON.
             if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
             {
                // Serialize produces the body string sent with the content type selected above.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
             }
             else
             {
                // This branch passes the value through unserialized.
                postBody = studentSectionAssociation; // byte array
             }

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This is the same Authorization overwrite rule.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The factory decides whether a created or updated status counts as success.
                 Exception exception = ExceptionFactory("PostStudentSectionAssociation", response);
                 if (exception != null) throw exception;
             }

            // Data is always null for this call. Identifiers of a created resource appear only in
            // the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSectionAssociationAsync (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
             // Only the exception path reports failure.
             await PostStudentSectionAssociationAsyncWithHttpInfo(studentSectionAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSectionAssociationAsyncWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

    		var path = "/ralvobex/studentSectionAssociations";

            // path parameters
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
             // This mirrors the synchronous serialization choice.
             if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
             {
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
             }
             else
             {
                postBody = studentSectionAssociation; // byte array
             }

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is applied last, after the body is prepared.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The name matches the synchronous POST.
                 Exception exception = ExceptionFactory("PostStudentSectionAssociation", response);
                 if (exception != null) throw exception;
             }

            // Data is null, and callers get only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Updates a specific studentSectionAssociation identified by id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns></returns>
        public void PutStudentSectionAssociation (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
             // Both id and body are required. ifMatch is optional and gives optimistic concurrency
             // when supplied.
             PutStudentSectionAssociationWithHttpInfo(id, studentSectionAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a specific studentSectionAssociation identified by id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentSectionAssociationWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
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

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, the server can reject the update if the resource changed since that
            // ETag was issued. Without it, the update is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // The body is serialized after the headers are built, and the order between the two
             // does not matter.
             if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
             {
                // The id in the path and any id inside the serialized body are sent independently.
                // Nothing here checks that they agree.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
             }
             else
             {
                postBody = studentSectionAssociation; // byte array
             }

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This is the same token handling as the other calls.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // A precondition failure reaches the caller only if the factory turns that status
                 // into an exception.
                 Exception exception = ExceptionFactory("PutStudentSectionAssociation", response);
                 if (exception != null) throw exception;
             }

            // Data is null, and a new ETag, if any, is available only in the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates a specific studentSectionAssociation identified by id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSectionAssociationAsync (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
             // Await this to observe failures. Without an await, exceptions stay in the task.
             await PutStudentSectionAssociationAsyncWithHttpInfo(id, studentSectionAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a specific studentSectionAssociation identified by id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSectionAssociation">The JSON representation of the \&quot;studentSectionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSectionAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

    		var path = "/ralvobex/studentSectionAssociations/{id}";

            // path parameters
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

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the same conditional If-Match as the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
             {
                // The model is serialized with the shared ApiClient serializer.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
             }
             else
             {
                postBody = studentSectionAssociation; // byte array
             }

            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is applied at build time.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

             if (ExceptionFactory != null)
             {
                 // The name matches the synchronous PUT.
                 Exception exception = ExceptionFactory("PutStudentSectionAssociation", response);
                 if (exception != null) throw exception;
             }

            // Data is always null for this call.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

    }
}
