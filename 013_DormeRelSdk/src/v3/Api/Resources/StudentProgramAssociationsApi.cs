using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public class StudentProgramAssociationsApi : IStudentProgramAssociationsApi, DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets or sets the exception factory.
        /// </summary>
        /// <value>The exception factory.</value>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds more than one target, and only one returned
                // exception can be used. Every request reads this property, so a multicast factory
                // makes each call throw here before any response is checked.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">base path</param>
        /// <returns></returns>
        public StudentProgramAssociationsApi(String basePath)
        {
            // This builds a new Configuration of its own rather than using the shared Default, so
            // headers or tokens set through this instance stay local to it.
            this.Configuration = new DormeRel.Sdk.Client.Configuration() { BasePath = basePath };

            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentProgramAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // With no configuration given, the shared Configuration.Default is used. Header or
            // token changes made through this instance then reach every other API object that also
            // fell back to Default.
            if (configuration == null)
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The value is read from the live RestClient, not from Configuration.BasePath. It
            // shows the URL the requests actually go to.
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
        /// Gets or sets the default header.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is not a copy. Headers added to the configuration
            // later still show up through it.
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
            // This changes the Configuration object itself, so every API instance sharing that
            // configuration gets the header too.
            this.Configuration.AddDefaultHeader(key, value);
        }
        /// <summary>
        /// Deletes a StudentProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentProgramAssociationById(string id, string ifMatch = null)
        {
             // The ApiResponse is thrown away. A failed delete is reported only if the exception
             // factory raises an exception.
             DeleteStudentProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a StudentProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> DeleteStudentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->DeleteStudentProgramAssociationById");

            // {id} in the template is filled from pathParams by the ApiClient. If the key "id"
            // were missing, the placeholder would go out unresolved.
            var path = "/ralvobex/studentProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The request headers start as a copy of the configured defaults, so headers added for
            // one call never leak into the shared DefaultHeader. Because the Add calls below throw
            // on a duplicate key, the defaults must not already hold Accept, If-Match,
            // If-None-Match or Snapshot-Identifier. Authorization is set through the indexer, so
            // it overwrites any default value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is still chosen for a request that has no body, because CallApi takes
            // it as a required argument.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // When the client gives no Accept value, the header is left out, not sent empty.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is kept because the returned ApiResponse carries a code, not the
            // HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // A null factory means no response is ever turned into an exception. Every status,
            // including 4xx and 5xx, then comes back as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and the raw response, and returns null to
                // let the response pass. A non-null exception is thrown here, before the headers
                // or body are read.
                Exception exception = ExceptionFactory("DeleteStudentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Building this dictionary throws if the response holds two headers with the same
            // name. A DELETE body is never read, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes a StudentProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <return>void</return>
        public async System.Threading.Tasks.Task DeleteStudentProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
             // This awaits only to surface exceptions from the call. The response is thrown away,
             // as in the sync version.
             await DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a StudentProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <return>ApiResponse of Object(void)</return>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->DeleteStudentProgramAssociationById");

            var path = "/ralvobex/studentProgramAssociations/{id}";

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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }
        /// <summary>
        /// Retrieves deleted resources based on change version. Use the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; query parameters as 	obtained via a &#39;GET&#39; on the &#39;availableChangeVersions&#39; resource. The response body will be an array of JSON objects with a 	maximum array size based on the &#39;Limit&#39; parameter. If an id was deleted more than once during the change window defined by 	the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters only the last delete event will be available.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response.  Deletes are tracked for one year, so any deletes more than 365 days old will not be included in the response, resulting in the recommendation to use Snapshots for a snapshot replacement of the prior resource data. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesStudentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Headers such as an entity tag or a total count are lost, so
             // use the WithHttpInfo variant when they are needed.
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Use the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; query parameters as 	obtained via a &#39;GET&#39; on the &#39;availableChangeVersions&#39; resource. The response body will be an array of JSON objects with a 	maximum array size based on the &#39;Limit&#39; parameter. If an id was deleted more than once during the change window defined by 	the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters only the last delete event will be available.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response.  Deletes are tracked for one year, so any deletes more than 365 days old will not be included in the response, resulting in the recommendation to use Snapshots for a snapshot replacement of the prior resource data. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // No id check is needed, since this endpoint takes no required parameters.
            var path = "/ralvobex/studentProgramAssociations/deletes";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each paging or version filter goes on the query string only when it has a value. A
            // null leaves the choice to the server, so 0 is sent but null is not.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The bounds are inclusive on the server. For example, min 10 and max 20 include
            // changes 10 through 20.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is read as a JSON array. An empty result comes back as an empty list, and
            // how a missing body is handled is up to ApiClient.Deserialize.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Use the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; query parameters as 	obtained via a &#39;GET&#39; on the &#39;availableChangeVersions&#39; resource. The response body will be an array of JSON objects with a 	maximum array size based on the &#39;Limit&#39; parameter. If an id was deleted more than once during the change window defined by 	the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters only the last delete event will be available.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response.  Deletes are tracked for one year, so any deletes more than 365 days old will not be included in the response, resulting in the recommendation to use Snapshots for a snapshot replacement of the prior resource data. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // The async form awaits the WithHttpInfo call and, like the sync form, returns only
             // Data.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Use the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; query parameters as 	obtained via a &#39;GET&#39; on the &#39;availableChangeVersions&#39; resource. The response body will be an array of JSON objects with a 	maximum array size based on the &#39;Limit&#39; parameter. If an id was deleted more than once during the change window defined by 	the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters only the last delete event will be available.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response.  Deletes are tracked for one year, so any deletes more than 365 days old will not be included in the response, resulting in the recommendation to use Snapshots for a snapshot replacement of the prior resource data. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentProgramAssociations/deletes";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The same status and exception handling as the sync call, run after the await
            // finishes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));

        }
        /// <summary>
        /// Retrieves a list of StudentProgramAssociations based on query criteria.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">BeginDate for the Student&#39;s program participation. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">EducationOrganization identifier for the education organization that offers the program in which the student participates. (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId">The unique identifier assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public List<RalvoBexStudentProgramAssociation> GetStudentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
             // The twelve arguments are passed on by position, so their order must match the
             // WithHttpInfo signature exactly.
             ApiResponse<List<RalvoBexStudentProgramAssociation>> localVarResponse = GetStudentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a list of StudentProgramAssociations based on query criteria.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">BeginDate for the Student&#39;s program participation. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">EducationOrganization identifier for the education organization that offers the program in which the student participates. (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId">The unique identifier assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentProgramAssociations";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is sent as totalCount=false, which differs from leaving it null and
            // omitting the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The date is formatted by ApiClient.ParameterToKeyValuePairs, so the format on the
            // wire depends on that helper.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter

            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // A Total-Count header, when asked for, can be read only from the Headers of this
            // response.
            return new ApiResponse<List<RalvoBexStudentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAssociation>)));

        }

        /// <summary>
        /// Retrieves a list of StudentProgramAssociations based on query criteria.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">BeginDate for the Student&#39;s program participation. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">EducationOrganization identifier for the education organization that offers the program in which the student participates. (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId">The unique identifier assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
             // The argument order must match GetStudentProgramAssociationsAsyncWithHttpInfo, since
             // every argument is positional and nullable.
             ApiResponse<List<RalvoBexStudentProgramAssociation>> localVarResponse = await GetStudentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a list of StudentProgramAssociations based on query criteria.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjuction with MaxChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjuction with MinChangeVersion to support reverse synchronization and bulk update scenarios.  Only those items that have a change version between the two parameters (inclusive) are included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">BeginDate for the Student&#39;s program participation. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">EducationOrganization identifier for the education organization that offers the program in which the student participates. (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId">The unique identifier assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/studentProgramAssociations";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter

            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAssociation>)));

        }
        /// <summary>
        /// Retrieves a StudentProgramAssociation based on a resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">Value is a versioned etag representing the version of the requested resource. Used to enable caching of resources. When If-None-Match header is provided and the value matches the current state of the resource, a 304 Not Modified response will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>RalvoBexStudentProgramAssociation</returns>
        public RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // A 304 reply to a matching If-None-Match has no body, so Data may not hold a
             // resource in that case. Use the WithHttpInfo variant to see the status.
             ApiResponse<RalvoBexStudentProgramAssociation> localVarResponse = GetStudentProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a StudentProgramAssociation based on a resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">Value is a versioned etag representing the version of the requested resource. Used to enable caching of resources. When If-None-Match header is provided and the value matches the current state of the resource, a 304 Not Modified response will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentProgramAssociation</returns>
        public DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->GetStudentProgramAssociationsById");

            var path = "/ralvobex/studentProgramAssociations/{id}";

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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is sent as a header, never as a query parameter, in every call
            // of this class.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The status code is returned alongside Data, which is how a caller tells a 304 from a
            // 200 here.
            return new ApiResponse<RalvoBexStudentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAssociation)));

        }

        /// <summary>
        /// Retrieves a StudentProgramAssociation based on a resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">Value is a versioned etag representing the version of the requested resource. Used to enable caching of resources. When If-None-Match header is provided and the value matches the current state of the resource, a 304 Not Modified response will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>RalvoBexStudentProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so a 304 cannot be told apart from other replies through
             // this overload.
             ApiResponse<RalvoBexStudentProgramAssociation> localVarResponse = await GetStudentProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a StudentProgramAssociation based on a resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">Value is a versioned etag representing the version of the requested resource. Used to enable caching of resources. When If-None-Match header is provided and the value matches the current state of the resource, a 304 Not Modified response will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot to be used for limiting API results. If not specified as a parameter or as a header, the latest snapshot (or current data state) is returned. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->GetStudentProgramAssociationsById");

            var path = "/ralvobex/studentProgramAssociations/{id}";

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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAssociation)));

        }
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentProgramAssociation(RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
             // POST has no id. The server matches on the natural key fields inside the body to
             // decide whether it creates or updates.
             PostStudentProgramAssociationWithHttpInfo(studentProgramAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PostStudentProgramAssociationWithHttpInfo(RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PostStudentProgramAssociation");

            var path = "/ralvobex/studentProgramAssociations";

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

            // body param
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
            {
                // The model is turned into a JSON string here, and CallApi receives that string,
                // not the object. A raw byte[] would skip serialization, but this parameter's type
                // can never be byte[].
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAssociation;
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation names passed to the factory match the public method names, so the same
                // name covers the sync, async and WithHttpInfo variants.
                Exception exception = ExceptionFactory("PostStudentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PostStudentProgramAssociationAsync(RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
             await PostStudentProgramAssociationAsyncWithHttpInfo(studentProgramAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostStudentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PostStudentProgramAssociation");

            var path = "/ralvobex/studentProgramAssociations";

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

            // body param
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAssociation;
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }
        /// <summary>
        /// Updates a StudentProgramAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns></returns>
        public void PutStudentProgramAssociation(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
             // Both id and the body are required. The id in the path selects the resource, and the
             // ifMatch tag, when given, makes the update conditional.
             PutStudentProgramAssociationWithHttpInfo(id, studentProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a StudentProgramAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PutStudentProgramAssociationWithHttpInfo(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");

            var path = "/ralvobex/studentProgramAssociations/{id}";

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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body param
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
            {
                // The body is serialized only after the path and headers are set. The order has no
                // effect on the request, since everything is gathered before CallApi.
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAssociation;
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is the only result of an update, since Data is always null for PUT.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a StudentProgramAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PutStudentProgramAssociationAsync(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
             // This awaits only to propagate exceptions. The response of the update is thrown
             // away.
             await PutStudentProgramAssociationAsyncWithHttpInfo(id, studentProgramAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a StudentProgramAssociation resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAssociation">The JSON representation of the \&quot;studentProgramAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Value must match the current entity tag for the resource, used for concurrency versioning. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutStudentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");

            var path = "/ralvobex/studentProgramAssociations/{id}";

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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body param
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAssociation;
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A failed conditional update, such as an If-Match tag that no longer matches,
                // reaches the caller only if the factory turns that status into an exception.
                Exception exception = ExceptionFactory("PutStudentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

    }
}
