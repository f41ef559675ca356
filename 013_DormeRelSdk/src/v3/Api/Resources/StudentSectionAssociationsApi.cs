using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    
    public class StudentSectionAssociationsApi : IStudentSectionAssociationsApi, IApiAccessor
    {
    /// <summary>
    /// Placeholder until a constructor runs: a factory that returns null never raises, so both
    /// constructors replace it with the configuration's default factory.
    /// </summary>
    private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
    public StudentSectionAssociationsApi(String basePath)
        {
            // Builds a private Configuration, so this instance does not share headers or tokens
            // with Configuration.Default.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        
        public StudentSectionAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // With no argument, every instance built this way shares Configuration.Default. A
            // header, token or client change made through one instance is seen by all the others.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        public String GetBasePath()
        {
            // Reads the address from the live RestClient rather than from Configuration.BasePath.
            // The result reflects whichever ApiClient the configuration holds when this is called.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }
        
        /// <summary>
        /// Read afresh on every call, so swapping it takes effect on the next request. A null value
        /// makes every call throw before any request is sent.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}
        
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run several factories and return only the last
                // result, so the getter refuses one. Every API call reads this property twice, so
                // a multicast value fails the next call, not the assignment.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted here, and each call then skips error mapping entirely. Non-success
            // responses are then returned as ordinary ApiResponse values with whatever status they
            // carry.
            set { _exceptionFactory = value; }
        }
        
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary without copying it. Headers
            // added later through Configuration show up in the returned view, but callers cannot
            // add headers through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the shared configuration, so the header goes out on every later call of
            // every API object that uses this Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <remarks>
        /// When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentSectionAssociationById (string id, string ifMatch = null)
        {
            // The ApiResponse is dropped here, so status and headers are lost. Errors still
            // surface through the exception factory inside the call.
            DeleteStudentSectionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// remarks: When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentSectionAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

            // {id} is substituted from pathParams by the ApiClient. The id check above guarantees
            // the key is present, so the template is never sent literally.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call, so the per-call headers added below never leak
            // into Configuration.DefaultHeader. Because the headers below use Add, a default with
            // the same name (Accept, If-Match) makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A delete sends no body, yet a Content-Type is still chosen and passed along with the
            // request.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites rather than adds, so a default Authorization header is
                // replaced when a token is set. With a null or empty token, any default
                // Authorization header is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The status is taken before error mapping, so the returned ApiResponse carries it
            // even when the factory decides not to throw.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same for the blocking and async forms. A
                // custom factory therefore cannot tell the two apart by name.
                var exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }
            // Header names become dictionary keys, so a response repeating a header name makes
            // ToDictionary throw ArgumentException. A delete has no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        
        /// <remarks>
        /// When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSectionAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaited so that exceptions from the factory surface on this task instead of being
             // lost.
             await DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// remarks: When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, as in the blocking form. A default Accept or If-Match header makes
            // the Add calls below throw.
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

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization. With an empty token, the default header
                // stays as it is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Taken before error mapping, as in the blocking form.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }
            // Duplicate response header names make ToDictionary throw. Data is always null for a
            // delete.
            return new ApiResponse<Object> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        
        /// <remarks>
        /// Retrieves deleted resources based on change version.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve paged deletes for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesStudentSectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Paging headers such as a total count are available only
             // through the WithHttpInfo form.
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// remarks: Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve paged deletes for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse< List<DeletedResource> > DeletesStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders. Everything that narrows the result goes in the
            // query string or the Snapshot-Identifier header.
            var path = "/ralvobex/studentSectionAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call. A default Snapshot-Identifier or Accept header makes the Add calls
            // below throw.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at call time, so a token refreshed on the Configuration
                // applies to the next request without rebuilding this object.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before error mapping so that it is available in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            // The body is deserialized only after the factory has had a chance to throw. An error
            // body is therefore never cast to List<DeletedResource> when the factory maps the
            // status to an exception.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        
        /// <remarks>
        /// Retrieves deleted resources based on change version.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve paged deletes for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentSectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, as in the blocking form.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// remarks: Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve paged deletes for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSectionAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, with the same duplicate-name rule for Accept and
            // Snapshot-Identifier.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization. With an empty token, the default header is
                // left alone.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized after the factory check, so an error body does not reach the cast when
            // the factory throws.
            return new ApiResponse<List<DeletedResource>> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        
        /// <remarks>
        /// Performs a query using the template made up of the POST query API query parameters.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if a total count of items available should be returned (optional)</param>
        /// <param name="beginDate">The data collection date for the section. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the school to the course. (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the instructional time was created. (optional)</param>
        /// <param name="sectionIdentifier">The local section within a school and academic term. (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a paged set for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {
             // All nineteen filters pass straight through. Any left null are omitted from the
             // request rather than sent empty.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = GetStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion, snapshotIdentifier);
             // Only Data is returned. The total count requested through totalCount comes back in a
             // response header, so it is only visible via the WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// remarks: Performs a query using the template made up of the POST query API query parameters.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if a total count of items available should be returned (optional)</param>
        /// <param name="beginDate">The data collection date for the section. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the school to the course. (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the instructional time was created. (optional)</param>
        /// <param name="sectionIdentifier">The local section within a school and academic term. (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a paged set for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSectionAssociation> > GetStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {

            // The collection path serves both listing and filtering. With no filters set, the
            // request has no query string at all.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call. A default Accept or Snapshot-Identifier header makes the Add calls
            // below throw.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization header. With a null or empty token, no bearer
                // header is added.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before error mapping so that it is available in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialization runs only after the factory has had its chance to throw for the
            // status.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }
        
        /// <remarks>
        /// Performs a query using the template made up of the POST query API query parameters.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if a total count of items available should be returned (optional)</param>
        /// <param name="beginDate">The data collection date for the section. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the school to the course. (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the instructional time was created. (optional)</param>
        /// <param name="sectionIdentifier">The local section within a school and academic term. (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a paged set for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, as in the blocking form. Use the WithHttpInfo form to read
             // the headers.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = await GetStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// remarks: Performs a query using the template made up of the POST query API query parameters.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if a total count of items available should be returned (optional)</param>
        /// <param name="beginDate">The data collection date for the section. (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the school to the course. (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the instructional time was created. (optional)</param>
        /// <param name="sectionIdentifier">The local section within a school and academic term. (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a paged set for a snapshot of the resource representation. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSectionAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, with the same duplicate-name rule for Accept and
            // Snapshot-Identifier.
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized only after the factory check.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentSectionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }
        
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (the GUID-formatted document id).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifNoneMatch">Used in conjunction with the If-Match header to validate whether the document has been modified, in order to avoid conflicting modifications. This header is expected to contain the version identifier that was originally retrieved on the GET containing the document. The response will instead return 304 Not Modified if the current document&#39;s version identifier matches. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a representation of the resource managed by the ID provided for a snapshot. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>RalvoBexStudentSectionAssociation</returns>
        public RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // When the server answers 304 to ifNoneMatch, whatever the default factory does with
             // that status decides whether this throws or returns Data.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = GetStudentSectionAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// remarks: Retrieves a specific resource using the resource&#39;s identifier (the GUID-formatted document id).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifNoneMatch">Used in conjunction with the If-Match header to validate whether the document has been modified, in order to avoid conflicting modifications. This header is expected to contain the version identifier that was originally retrieved on the GET containing the document. The response will instead return 304 Not Modified if the current document&#39;s version identifier matches. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a representation of the resource managed by the ID provided for a snapshot. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSectionAssociation</returns>
        public ApiResponse< RalvoBexStudentSectionAssociation > GetStudentSectionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            // {id} is filled from pathParams. The null check above ensures the key exists.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call. A default If-None-Match, Snapshot-Identifier or Accept header makes
            // the Add calls below throw ArgumentException.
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

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before error mapping so that a status passed through by the factory, such as
            // 304, still reaches the caller.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }
            // Runs only when the factory returns no exception. The cast requires the ApiClient to
            // produce an RalvoBexStudentSectionAssociation or null.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentSectionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }
        
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (the GUID-formatted document id).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifNoneMatch">Used in conjunction with the If-Match header to validate whether the document has been modified, in order to avoid conflicting modifications. This header is expected to contain the version identifier that was originally retrieved on the GET containing the document. The response will instead return 304 Not Modified if the current document&#39;s version identifier matches. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a representation of the resource managed by the ID provided for a snapshot. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of RalvoBexStudentSectionAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. The status, for example 304, is visible only in the
             // WithHttpInfo form.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = await GetStudentSectionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// remarks: Retrieves a specific resource using the resource&#39;s identifier (the GUID-formatted document id).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="ifNoneMatch">Used in conjunction with the If-Match header to validate whether the document has been modified, in order to avoid conflicting modifications. This header is expected to contain the version identifier that was originally retrieved on the GET containing the document. The response will instead return 304 Not Modified if the current document&#39;s version identifier matches. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a Snapshot ID for the session created when an API client has initiated a snapshot. This header can only be used in synchronization to retrieve a representation of the resource managed by the ID provided for a snapshot. The Snapshot GET Method can be used to retrieve snapshot paging information based on the server&#39;s maximum page size. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSectionAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, with the same duplicate-name rule for the three Add calls below.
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

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }
            // Deserialized only when the factory does not throw.
            return new ApiResponse<RalvoBexStudentSectionAssociation> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentSectionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST as it allows artificial key values to be configured asynchronously and manage the relationships.  However, if the relationships are known PUT is a suitable alternative.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentSectionAssociation (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // The response is discarded, so headers the server returns after a create are not
            // visible to this caller.
            PostStudentSectionAssociationWithHttpInfo(studentSectionAssociation);
        }

        /// <summary>
        /// remarks: Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST as it allows artificial key values to be configured asynchronously and manage the relationships.  However, if the relationships are known PUT is a suitable alternative.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentSectionAssociationWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

            // Posts to the collection path, not to /{id}. The server matches on natural key
            // values, so a POST can update an existing record as well as create one.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call. A default Accept header makes the Add below throw.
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

            // body params
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                // Serialized by the configured ApiClient, so the JSON shape follows that client's
                // serializer settings.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is always null here. Headers are the only payload a caller can inspect.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST as it allows artificial key values to be configured asynchronously and manage the relationships.  However, if the relationships are known PUT is a suitable alternative.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSectionAssociationAsync (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
             // Awaited so that factory exceptions surface on the returned task.
             await PostStudentSectionAssociationAsyncWithHttpInfo(studentSectionAssociation);

        }

        /// <summary>
        /// remarks: Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST as it allows artificial key values to be configured asynchronously and manage the relationships.  However, if the relationships are known PUT is a suitable alternative.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSectionAssociationAsyncWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, with the same duplicate Accept rule.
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

            // body params
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                // Serialized by the configured ApiClient.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is always null here. Only the status and headers are returned.
            return new ApiResponse<Object> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        
        /// <remarks>
        /// When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns></returns>
        public void PutStudentSectionAssociation (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // The response is dropped, so only exceptions report failure.
            PutStudentSectionAssociationWithHttpInfo(id, studentSectionAssociation, ifMatch);
        }

        /// <summary>
        /// remarks: When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentSectionAssociationWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

            // The id goes in the path here, unlike POST, so the target record is chosen by id
            // rather than by natural key.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call. A default If-Match or Accept header makes the Add calls below
            // throw.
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

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body params
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                // Serialized by the configured ApiClient. Any id inside the model is sent as-is,
                // independent of the path id.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before error mapping, so a concurrency rejection on If-Match reaches the
            // factory along with its status.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is always null here. The status and headers are all the caller gets back.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        
        /// <remarks>
        /// When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSectionAssociationAsync (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
             // Awaited so that factory exceptions surface on this task.
             await PutStudentSectionAssociationAsyncWithHttpInfo(id, studentSectionAssociation, ifMatch);

        }

        /// <summary>
        /// remarks: When a deletedResource (i.e., contextual URL) is provided a PUT is performed to either delete or update the resource.  Sometimes a logical delete isn&#39;t supported, which is when a correct response is to disallow the delete:  the client should then retry without a deletedResource, to perform the logical delete (which is actually a logical delete via the update).  More information is available on the Student Section Associations Swagger UI page under Documentation &gt; Contexts-Examples &gt; Examples of Contexts in the section called Logical vs. Physical Deletes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier of the resource managed by the API platform.  The behavior of its generation is implementation specific and managed by the platform.  If the operation is a POST then the value of this property will be ignored by the API platform.  *(From API Manifests)*</param>
        /// <param name="studentSectionAssociation">The JSON representation of the &lt;code&gt;RalvoBexStudentSectionAssociation&lt;/code&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The version identifier for a given resource. It is expected that the client should get the resource item prior to updating, so the latest _etag value assigned the resource is available to perform an update without concurrency conflicts. (optional)</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSectionAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                    throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, with the same duplicate-name rule for If-Match and Accept.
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

            // path (provide this.Configuration.ApiClient.UrlEncode to get the actual param value)
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body params
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                // Serialized by the configured ApiClient.
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

                        // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read before error mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is always null here. Only the status and headers come back.
            return new ApiResponse<Object> (statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        
    }
}
