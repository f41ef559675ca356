using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentProgramAssociationsApi : IStudentProgramAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Until a constructor runs, the factory returns null for every response, so no call would
        /// throw on its own; both constructors replace it.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public StudentProgramAssociationsApi(String basePath)
        {
            // This builds a new Configuration for this instance only, so headers and tokens set on
            // the shared default do not apply here.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // Without this assignment, error responses would come back as ordinary results,
            // because the field default never produces an exception.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentProgramAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // With no configuration passed, the instance shares Configuration.Default, so header
            // or token changes made through it reach every other instance built the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors must set the factory; each call path relies on it to turn failed
            // responses into exceptions.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The path is read from the RestClient held by ApiClient, not from
            // Configuration.BasePath, so it reflects whichever client the configuration currently
            // holds.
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
            get
            {
                // A delegate with several targets would yield only the last target's exception, so
                // any read of a combined delegate throws instead; every API call reads this
                // property and would then fail.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is allowed and means no response is turned into an exception.
                return _exceptionFactory;
            }
            // Assigning null turns off exception creation for all calls on this instance.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only but reads the live dictionary, so later changes to
            // Configuration.DefaultHeader show through it.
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
            // This changes the Configuration, so every API object sharing that Configuration sends
            // the header.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentProgramAssociationById (string id, string ifMatch = null)
        {
             // The response is discarded; failures surface only as exceptions thrown by the
             // factory.
             DeleteStudentProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->DeleteStudentProgramAssociationById");

            // The {id} placeholder is filled from pathParams by the client; the key "id" must
            // match the placeholder name exactly.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied so that headers added for this call do not leak into
            // the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            // DELETE carries no body, but the content type is still chosen and passed to the
            // client.
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // If DefaultHeader already holds an "Accept" entry, Dictionary.Add throws
            // ArgumentException here.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The id is always non-null at this point because of the guard above.
            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match lets the server refuse the delete when the stored ETag no longer matches.
            // Add throws if the default headers already contain "If-Match".
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The indexer is used, not Add, so a bearer token replaces any Authorization entry
            // copied from the defaults. A null or empty token leaves that default entry, if any,
            // in place.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // CallApi returns object; the cast assumes the client hands back an IRestResponse.
            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            // The status is captured before the factory runs so that the returned ApiResponse
            // carries it, even for non-success codes the factory lets through.
            int _statusCode = (int)localVarResponse.StatusCode;

            // The factory alone decides what counts as failure; if it returns null, the response
            // is returned whatever its status.
            if (ExceptionFactory != null)
            {
                // The operation name passed here names the call in any exception message, so it
                // must stay in step with the method.
                Exception _exception = ExceptionFactory("DeleteStudentProgramAssociationById", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. Data is
            // always null because DELETE returns no model.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes a studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting the inner call lets factory exceptions propagate to the caller's await.
             await DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->DeleteStudentProgramAssociationById");

            // The path and parameters match the synchronous delete; any change must be made in
            // both.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied so per-call headers stay out of the shared set.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // If DefaultHeader already holds an "Accept" entry, Dictionary.Add throws here.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if "If-Match" already came in through the default headers.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // Overwriting with the indexer lets the token take precedence over a default
            // Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // CallApiAsync is awaited before the cast, so the cast applies to the completed
            // result.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // With a null factory, every status code, including errors, is returned as a normal
            // response.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeleteStudentProgramAssociationById", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Duplicate response header names make ToDictionary throw; the body is not read.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.    **Note: this resource is used to confirm deletes by id when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentProgramAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentProgramAssociationDelete> DeletesStudentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so Total-Count and other response headers are lost here; use
             // the WithHttpInfo form to read them.
             return DeletesStudentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.    **Note: this resource is used to confirm deletes by id when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentProgramAssociationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexStudentProgramAssociationDelete> > DeletesStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This endpoint lists deletions by id for change tracking; it takes no id and has no
            // required parameters.
            var path = "/ralvobex/studentProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps Snapshot-Identifier and Accept from being added to the shared default
            // headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // If DefaultHeader already has "Accept", the Add below throws ArgumentException.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Each null filter is left out of the query entirely, so the server applies its own
            // default rather than receiving an empty value. For example, offset 50 with limit 25
            // asks for items 51 to 75.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change window; a caller syncing from
            // version 100 to 200 passes 100 and 200 and then pages through that range with offset
            // and limit.
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only when this is true does the server add a Total-Count header, which is reachable
            // only through the headers of the returned ApiResponse.
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header, not a query value. Add throws if the default
            // headers already contain it.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // The bearer token overwrites any default Authorization entry; an empty token sends
            // none from here.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The empty prefix passed to ParameterToKeyValuePairs above gives plain query names
            // such as "offset".
            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // Errors become exceptions only if the factory returns one; otherwise the error body
            // goes on to deserialization below.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeletesStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Deserialization runs only after the factory check, so a thrown exception means no
            // deserialization was attempted.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationDelete>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentProgramAssociationDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.    **Note: this resource is used to confirm deletes by id when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentProgramAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentProgramAssociationDelete>> DeletesStudentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; headers such as Total-Count are dropped.
             return (await DeletesStudentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.    **Note: this resource is used to confirm deletes by id when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentProgramAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationDelete>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The query building matches the synchronous deletes call; keep the two in step.
            var path = "/ralvobex/studentProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps per-call headers out of Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Null parameters are skipped rather than sent as empty values.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count appears in the response headers only when this is true.
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if Snapshot-Identifier is already among the default headers.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The call is awaited, then cast; the cast assumes an IRestResponse result.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // A null result from the factory lets any status through to deserialization.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeletesStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // ToDictionary throws if a header name repeats in the response.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationDelete>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentProgramAssociationDelete>)));
        }

        /// <summary>
        /// Retrieves specific studentProgramAssociations.    **Updated:** The value provided for the following parameter(s) or property(ies) must point to an existing resource, or the request will fail: - studentReference
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Use to provide a start date that will be used with the programEducationOrganizationId, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="educationOrganizationId">Use to provide an educationOrganization&#39;s unique identifier, which will be used with the programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programEducationOrganizationId">Use to provide a program educationOrganization&#39;s unique identifier, which will be used with the beginDate, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programName">Use to provide a program name that will be used with the programEducationOrganizationId, programTypeDescriptor, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programTypeDescriptor">Use to provide a program type descriptor that will be used with the programEducationOrganizationId, programName, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="studentUniqueId">Use to provide a studentUniqueId, which will be used with the programEducationOrganizationId, programName, programTypeDescriptor and beginDate parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public List<RalvoBexStudentProgramAssociation> GetStudentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
             // Returns only the list; paging totals need the WithHttpInfo overload.
             return GetStudentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific studentProgramAssociations.    **Updated:** The value provided for the following parameter(s) or property(ies) must point to an existing resource, or the request will fail: - studentReference
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Use to provide a start date that will be used with the programEducationOrganizationId, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="educationOrganizationId">Use to provide an educationOrganization&#39;s unique identifier, which will be used with the programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programEducationOrganizationId">Use to provide a program educationOrganization&#39;s unique identifier, which will be used with the beginDate, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programName">Use to provide a program name that will be used with the programEducationOrganizationId, programTypeDescriptor, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programTypeDescriptor">Use to provide a program type descriptor that will be used with the programEducationOrganizationId, programName, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="studentUniqueId">Use to provide a studentUniqueId, which will be used with the programEducationOrganizationId, programName, programTypeDescriptor and beginDate parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexStudentProgramAssociation> > GetStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            // This collection path is shared with POST; GET with query filters lists, POST with a
            // body creates or updates.
            var path = "/ralvobex/studentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy isolates this request's headers from the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry would make the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Each filter is sent only when non-null. Filters are combined by the server; passing
            // beginDate, programEducationOrganizationId, programName, programTypeDescriptor and
            // studentUniqueId together narrows to one association.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime is formatted by ParameterToKeyValuePairs, so the string form the server
            // receives depends on the client's formatting rules.
            if (beginDate != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // educationOrganizationId and programEducationOrganizationId are separate query names
            // and are not interchangeable.
            if (educationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Sent as a header, not a query value; Add throws on a duplicate from the defaults.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // The token replaces any default Authorization entry; a null or empty token adds
            // nothing.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // Unless the factory throws, an error response is still handed to Deserialize below.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // The result list comes from the body; response headers, including Total-Count when
            // requested, are kept in the ApiResponse.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAssociation>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStudentProgramAssociation>)));
        }

        /// <summary>
        /// Retrieves specific studentProgramAssociations.    **Updated:** The value provided for the following parameter(s) or property(ies) must point to an existing resource, or the request will fail: - studentReference
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Use to provide a start date that will be used with the programEducationOrganizationId, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="educationOrganizationId">Use to provide an educationOrganization&#39;s unique identifier, which will be used with the programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programEducationOrganizationId">Use to provide a program educationOrganization&#39;s unique identifier, which will be used with the beginDate, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programName">Use to provide a program name that will be used with the programEducationOrganizationId, programTypeDescriptor, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programTypeDescriptor">Use to provide a program type descriptor that will be used with the programEducationOrganizationId, programName, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="studentUniqueId">Use to provide a studentUniqueId, which will be used with the programEducationOrganizationId, programName, programTypeDescriptor and beginDate parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned; use the WithHttpInfo form for headers.
             return (await GetStudentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Retrieves specific studentProgramAssociations.    **Updated:** The value provided for the following parameter(s) or property(ies) must point to an existing resource, or the request will fail: - studentReference
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">Use to provide a start date that will be used with the programEducationOrganizationId, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="educationOrganizationId">Use to provide an educationOrganization&#39;s unique identifier, which will be used with the programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programEducationOrganizationId">Use to provide a program educationOrganization&#39;s unique identifier, which will be used with the beginDate, programName, programTypeDescriptor and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programName">Use to provide a program name that will be used with the programEducationOrganizationId, programTypeDescriptor, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="programTypeDescriptor">Use to provide a program type descriptor that will be used with the programEducationOrganizationId, programName, beginDate and studentUniqueId parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="studentUniqueId">Use to provide a studentUniqueId, which will be used with the programEducationOrganizationId, programName, programTypeDescriptor and beginDate parameter values to identify a specific studentProgramAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            // Keep this request building identical to the synchronous list call.
            var path = "/ralvobex/studentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so per-call additions stay out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Null parameters are omitted from the query.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The date is turned into text by the client's parameter formatting.
            if (beginDate != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Add throws if the default headers already carry Snapshot-Identifier.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The completed response is cast to IRestResponse after the await.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // A null factory result means even error statuses proceed to deserialization.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // A repeated response header name makes ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAssociation>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStudentProgramAssociation>)));
        }

        /// <summary>
        /// Retrieves a specific studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer  of an identical representation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>RalvoBexStudentProgramAssociation</returns>
        public RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the model; the ETag needed for later If-Match or If-None-Match calls
             // is in the headers, available only from the WithHttpInfo form.
             return GetStudentProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer  of an identical representation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentProgramAssociation</returns>
        public MelbeLix.Sdk.Client.ApiResponse< RalvoBexStudentProgramAssociation > GetStudentProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->GetStudentProgramAssociationsById");

            // The id is substituted into {id} from pathParams by the client.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps If-None-Match and Snapshot-Identifier out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry makes the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries a previously returned ETag so the server can skip sending an
            // unchanged representation. Add throws if the defaults already hold it.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A snapshot read is requested through this header; Add throws on a duplicate from the
            // defaults.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // The bearer token overwrites any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // The factory decides whether a status, such as not-modified or not-found, becomes an
            // exception.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetStudentProgramAssociationsById", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // The body is deserialized as one model; if the factory let a bodiless status through,
            // Data depends on what Deserialize makes of an empty body.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAssociation>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStudentProgramAssociation)));
        }

        /// <summary>
        /// Retrieves a specific studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer  of an identical representation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of RalvoBexStudentProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the model is returned; ETag and other headers are dropped.
             return (await GetStudentProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Retrieves a specific studentProgramAssociation. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer  of an identical representation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->GetStudentProgramAssociationsById");

            // Must match the synchronous by-id request.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so this call's headers do not alter the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if If-None-Match is already among the default headers.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add throws if Snapshot-Identifier is already among the default headers.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await completes before the cast to IRestResponse.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // Without an exception from the factory, the response is deserialized whatever its
            // status.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetStudentProgramAssociationsById", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // A duplicate response header name makes ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAssociation>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStudentProgramAssociation)));
        }

        /// <summary>
        /// Retrieves key changes based on change version.    **Note: this resource is used to confirm deletes by natural key when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentProgramAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange> KeyChangesStudentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list; Total-Count is dropped.
             return KeyChangesStudentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version.    **Note: this resource is used to confirm deletes by natural key when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentProgramAssociationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange> > KeyChangesStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Key changes list natural-key changes within a change-version window, alongside the
            // deletes endpoint.
            var path = "/ralvobex/studentProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps per-call headers out of the shared set.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Null parameters are omitted from the query; the window is bounded by the two change
            // versions.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is returned only when this is true.
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws on a Snapshot-Identifier already present in the defaults.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // The token overwrites a default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // A null factory result sends error bodies on to deserialization.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("KeyChangesStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // A repeated header name in the response makes ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Retrieves key changes based on change version.    **Note: this resource is used to confirm deletes by natural key when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentProgramAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>> KeyChangesStudentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; headers are lost.
             return (await KeyChangesStudentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version.    **Note: this resource is used to confirm deletes by natural key when using the Change Data Capture Support.**
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">indicates the maximum number of items that should be  returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that point-in-time access should return the results as of a prior snapshot (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentProgramAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>>> KeyChangesStudentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Keep in step with the synchronous key-changes call.
            var path = "/ralvobex/studentProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy isolates per-call headers from the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Null parameters are skipped, not sent empty.
            if (offset != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if Snapshot-Identifier already came from the defaults.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The response is awaited, then cast.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // The factory alone decides which statuses throw.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("KeyChangesStudentProgramAssociations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // A duplicate header name makes ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create accordingly.  The web service may accept an updated resource with a new natural key by means of optional backend functionality to detect probable changes in natural key values, using additional fields like sourceId.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation"></param>
        /// <returns></returns>
        public void PostStudentProgramAssociation (RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
             // The response is discarded, so any id or ETag the server returns in headers is lost;
             // use the WithHttpInfo form to keep them.
             PostStudentProgramAssociationWithHttpInfo(studentProgramAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create accordingly.  The web service may accept an updated resource with a new natural key by means of optional backend functionality to detect probable changes in natural key values, using additional fields like sourceId.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentProgramAssociationWithHttpInfo (RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PostStudentProgramAssociation");

            // POST goes to the collection; the server matches on natural key values in the body,
            // not on an id.
            var path = "/ralvobex/studentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps per-call headers out of Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            // The body is sent with the content type chosen here, which must suit the JSON the
            // serializer produces.
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry makes the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The model is serialized by ApiClient before sending, so the body carries its JSON
            // form.
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            else
                postBody = studentProgramAssociation; // byte array

            // The bearer token overwrites any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The serialized body travels as postBody; form and file collections stay empty.
            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // Whether a rejected create or update throws depends on the factory.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("PostStudentProgramAssociation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Data is always null; the status and headers are the only outcome.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create accordingly.  The web service may accept an updated resource with a new natural key by means of optional backend functionality to detect probable changes in natural key values, using additional fields like sourceId.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentProgramAssociationAsync (RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
             // Awaiting lets factory exceptions reach the caller.
             await PostStudentProgramAssociationAsyncWithHttpInfo(studentProgramAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create accordingly.  The web service may accept an updated resource with a new natural key by means of optional backend functionality to detect probable changes in natural key values, using additional fields like sourceId.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentProgramAssociationAsyncWithHttpInfo (RalvoBexStudentProgramAssociation studentProgramAssociation)
        {
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PostStudentProgramAssociation");

            // Must match the synchronous POST.
            var path = "/ralvobex/studentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so this call's headers stay out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry makes the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The model is serialized to JSON by ApiClient before sending.
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            else
                postBody = studentProgramAssociation; // byte array

            // The token replaces a default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await completes before the cast.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // Rejections throw only if the factory returns an exception.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("PostStudentProgramAssociation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Data is always null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="studentProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void PutStudentProgramAssociation (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
             // The response is discarded; failures surface only through the factory.
             PutStudentProgramAssociationWithHttpInfo(id, studentProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="studentProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentProgramAssociationWithHttpInfo (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");

            // PUT targets one resource by id; the body replaces it.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so If-Match and Accept do not enter the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry makes the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the server refuse the update if the stored ETag differs; Add throws
            // on a duplicate from the defaults.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is the JSON form produced by ApiClient.Serialize.
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            else
                postBody = studentProgramAssociation; // byte array

            // The bearer token overwrites a default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The id goes in the path and the model in the body.
            var localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // A failed precondition or other error throws only through the factory.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("PutStudentProgramAssociation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Data is always null for PUT.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="studentProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentProgramAssociationAsync (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
             // Awaiting propagates factory exceptions to the caller.
             await PutStudentProgramAssociationAsyncWithHttpInfo(id, studentProgramAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the studentProgramAssociation.</param>
        /// <param name="studentProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");
            // verify the required parameter 'studentProgramAssociation' is set
            if (studentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAssociation' when calling StudentProgramAssociationsApi->PutStudentProgramAssociation");

            // Keep identical to the synchronous PUT.
            var path = "/ralvobex/studentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so per-call headers stay out of the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] _contentTypes = new string[] {
                "application/json"
            };
            String contentType = this.Configuration.ApiClient.SelectHeaderContentType(_contentTypes);

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };
            // A default "Accept" entry makes the Add below throw.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(_accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if If-Match already came in with the default headers.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized to JSON before sending.
            if (studentProgramAssociation != null && studentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAssociation); // http body (model) parameter
            else
                postBody = studentProgramAssociation; // byte array

            // The token replaces a default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await completes before the cast to IRestResponse.
            var localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);

            int _statusCode = (int)localVarResponse.StatusCode;

            // The factory decides whether the status throws.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("PutStudentProgramAssociation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // Data is always null; the status and headers are the result.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(_statusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
