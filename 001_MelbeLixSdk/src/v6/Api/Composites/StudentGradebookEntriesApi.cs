using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public class StudentGradebookEntriesApi : IStudentGradebookEntriesApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// This null-returning default is only the starting value. Both constructors replace it
        /// with the configuration's DefaultExceptionFactory. Setting it back to null makes calls
        /// skip the error check entirely.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public StudentGradebookEntriesApi(String basePath)
        {
            // Each instance built from a path gets its own Configuration, so headers and tokens
            // are not shared with Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public StudentGradebookEntriesApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default. Changes made through
            // this instance, such as headers or the token, then affect every other user of
            // Default.
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The exception factory is taken from the configuration once, at construction.
            // Replacing Configuration later does not change it.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The base path is read from the ApiClient's RestClient, not from
            // Configuration.BasePath. Replacing Configuration.ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Reject a multicast factory because invoking it would return only the last
                // delegate's result and drop the others. The check runs on every read, so once
                // such a delegate is assigned, every API call on this instance throws here before
                // it sends anything.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live header dictionary rather than copying it, so later
            // changes to Configuration.DefaultHeader show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the Configuration, so the header is also sent by any other API object
            // that shares it.
            this.Configuration.AddDefaultHeader(key, value);
        }
  
        /// <summary>
        /// Deletes a StudentGradebookEntry
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentGradebookEntryById (string id, string ifMatch = null)
        {
             DeleteStudentGradebookEntryByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a StudentGradebookEntry
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentGradebookEntryByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->DeleteStudentGradebookEntryById");

            // The {id} placeholder is filled from pathParams under the key "id", so that key name
            // must match the placeholder.
            var path = "/ralvobex/studentGradebookEntries/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copy the configured default headers so that per-call headers never end up in the
            // shared Configuration. Later Add calls throw ArgumentException if DefaultHeader
            // already holds the same key, for example Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id has already been checked for null above, so this guard always passes and the path
            // parameter is always set.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the ETag so the server can refuse the delete if the resource has
            // changed since that version was read.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization value copied from the default headers.
                // If AccessToken is null or empty, no bearer header is added and any default
                // Authorization header is sent as it is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory sees the raw response before any deserialization. If it is null, or
            // returns null for an error status, the method carries on and builds an ApiResponse
            // from whatever body came back.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the public method name without the
                // WithHttpInfo suffix, so the sync and async variants report the same name.
                Exception exception = ExceptionFactory("DeleteStudentGradebookEntryById", response);
                if (exception != null) throw exception;
            }

            // Response headers are turned into a dictionary keyed by name. ToDictionary throws if
            // the response carries two headers with the same name. There is no body to return for
            // a delete, so Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
  
        /// <summary>
        /// Deletes a StudentGradebookEntry
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentGradebookEntryByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting here lets exceptions from validation, the factory or the transport surface
             // through the returned Task.
             await DeleteStudentGradebookEntryByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a StudentGradebookEntry
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentGradebookEntryByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->DeleteStudentGradebookEntryById");

            var path = "/ralvobex/studentGradebookEntries/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentGradebookEntryById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
  
        /// <summary>
        /// Retrieves deleted <c>StudentGradebookEntry</c> resources based on the change version explicitly assigned to the <c>StudentGradebookEntry</c>. Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentGradebookEntryDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentGradebookEntryDelete> DeletesStudentGradebookEntries (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> localVarResponse = DeletesStudentGradebookEntriesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the deserialized body is returned, so the status code and headers are dropped.
             // The Total-Count header requested through totalCount can only be read through the
             // WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted <c>StudentGradebookEntry</c> resources based on the change version explicitly assigned to the <c>StudentGradebookEntry</c>. Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentGradebookEntryDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> DeletesStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentGradebookEntries/deletes";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are left out of the query entirely, so the server applies its own
            // defaults. For example, offset 50 with limit 25 asks for items 51 through 75 in
            // change-version order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent only when given. Leaving both out returns items
            // from every change version.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not as a query parameter. Add throws if
            // DefaultHeader already contains Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list only after the exception factory has passed the
            // response.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentGradebookEntryDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentGradebookEntryDelete>)));
        }
  
        /// <summary>
        /// Retrieves deleted <c>StudentGradebookEntry</c> resources based on the change version explicitly assigned to the <c>StudentGradebookEntry</c>. Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentGradebookEntryDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> DeletesStudentGradebookEntriesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // As in the sync variant, only Data is returned, and Total-Count and the other
             // headers are lost.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> localVarResponse = await DeletesStudentGradebookEntriesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted <c>StudentGradebookEntry</c> resources based on the change version explicitly assigned to the <c>StudentGradebookEntry</c>. Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentGradebookEntryDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>>> DeletesStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentGradebookEntries/deletes";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentGradebookEntryDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentGradebookEntryDelete>)));
        }
  
        /// <summary>
        /// Retrieves selected resources based on change version.  Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="gradebookEntryIdentifier">The columns that uniquely identify a grading period at a school for the specified period class and course offering.  (optional)</param>
        /// <param name="_namespace">The namespace value is provided with the course to reference Metaed Changes and Metaed Mark that define special uses of the course.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="assignmentLateStatusDescriptor">The degree to which the student submitted schoolwork after the original assignment due date.  (optional)</param>
        /// <param name="competencyLevelDescriptor">The mastery level of a proficiency that was achieved.  (optional)</param>
        /// <param name="submissionStatusDescriptor">The condition of submitting the corresponding assessment (complete, incomplete) by a student.  (optional)</param>
        /// <param name="dateFulfilled">The date on which the student successfully completed the assignment.  (optional)</param>
        /// <param name="diagnosticStatement">An individual performance statement; usually attached to an assignment or objective assessment.  (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="letterGradeEarned">The letter grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="pointsEarned">The score the student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="timeFulfilled">The time at which the student successfully completed the assignment.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public List<RalvoBexStudentGradebookEntry> GetStudentGradebookEntries (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = GetStudentGradebookEntriesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradebookEntryIdentifier, _namespace, studentUniqueId, assignmentLateStatusDescriptor, competencyLevelDescriptor, submissionStatusDescriptor, dateFulfilled, diagnosticStatement, id, letterGradeEarned, numericGradeEarned, pointsEarned, timeFulfilled, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves selected resources based on change version.  Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="gradebookEntryIdentifier">The columns that uniquely identify a grading period at a school for the specified period class and course offering.  (optional)</param>
        /// <param name="_namespace">The namespace value is provided with the course to reference Metaed Changes and Metaed Mark that define special uses of the course.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="assignmentLateStatusDescriptor">The degree to which the student submitted schoolwork after the original assignment due date.  (optional)</param>
        /// <param name="competencyLevelDescriptor">The mastery level of a proficiency that was achieved.  (optional)</param>
        /// <param name="submissionStatusDescriptor">The condition of submitting the corresponding assessment (complete, incomplete) by a student.  (optional)</param>
        /// <param name="dateFulfilled">The date on which the student successfully completed the assignment.  (optional)</param>
        /// <param name="diagnosticStatement">An individual performance statement; usually attached to an assignment or objective assessment.  (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="letterGradeEarned">The letter grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="pointsEarned">The score the student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="timeFulfilled">The time at which the student successfully completed the assignment.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentGradebookEntries";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (gradebookEntryIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradebookEntryIdentifier", gradebookEntryIdentifier)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword, but the query
            // key sent to the server is "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (assignmentLateStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentLateStatusDescriptor", assignmentLateStatusDescriptor)); // query parameter
            if (competencyLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
            if (submissionStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "submissionStatusDescriptor", submissionStatusDescriptor)); // query parameter
            // dateFulfilled is a DateTime and is turned into text by ParameterToKeyValuePairs, so
            // its format comes from ApiClient. timeFulfilled, by contrast, is passed through as a
            // plain string.
            if (dateFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateFulfilled", dateFulfilled)); // query parameter
            if (diagnosticStatement != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
            // Here id is an optional query filter. In the ById methods it is a required path
            // segment instead.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (letterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "letterGradeEarned", letterGradeEarned)); // query parameter
            if (numericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "numericGradeEarned", numericGradeEarned)); // query parameter
            if (pointsEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pointsEarned", pointsEarned)); // query parameter
            if (timeFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeFulfilled", timeFulfilled)); // query parameter
            // Every non-null filter is added as its own query pair, so filters combine. Null
            // filters are simply left out.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
        }
  
        /// <summary>
        /// Retrieves selected resources based on change version.  Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="gradebookEntryIdentifier">The columns that uniquely identify a grading period at a school for the specified period class and course offering.  (optional)</param>
        /// <param name="_namespace">The namespace value is provided with the course to reference Metaed Changes and Metaed Mark that define special uses of the course.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="assignmentLateStatusDescriptor">The degree to which the student submitted schoolwork after the original assignment due date.  (optional)</param>
        /// <param name="competencyLevelDescriptor">The mastery level of a proficiency that was achieved.  (optional)</param>
        /// <param name="submissionStatusDescriptor">The condition of submitting the corresponding assessment (complete, incomplete) by a student.  (optional)</param>
        /// <param name="dateFulfilled">The date on which the student successfully completed the assignment.  (optional)</param>
        /// <param name="diagnosticStatement">An individual performance statement; usually attached to an assignment or objective assessment.  (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="letterGradeEarned">The letter grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="pointsEarned">The score the student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="timeFulfilled">The time at which the student successfully completed the assignment.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = await GetStudentGradebookEntriesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradebookEntryIdentifier, _namespace, studentUniqueId, assignmentLateStatusDescriptor, competencyLevelDescriptor, submissionStatusDescriptor, dateFulfilled, diagnosticStatement, id, letterGradeEarned, numericGradeEarned, pointsEarned, timeFulfilled, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves selected resources based on change version.  Results are ordered by change version.               
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="gradebookEntryIdentifier">The columns that uniquely identify a grading period at a school for the specified period class and course offering.  (optional)</param>
        /// <param name="_namespace">The namespace value is provided with the course to reference Metaed Changes and Metaed Mark that define special uses of the course.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="assignmentLateStatusDescriptor">The degree to which the student submitted schoolwork after the original assignment due date.  (optional)</param>
        /// <param name="competencyLevelDescriptor">The mastery level of a proficiency that was achieved.  (optional)</param>
        /// <param name="submissionStatusDescriptor">The condition of submitting the corresponding assessment (complete, incomplete) by a student.  (optional)</param>
        /// <param name="dateFulfilled">The date on which the student successfully completed the assignment.  (optional)</param>
        /// <param name="diagnosticStatement">An individual performance statement; usually attached to an assignment or objective assessment.  (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="letterGradeEarned">The letter grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade that a student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="pointsEarned">The score the student achieved on the corresponding gradebook entry.  (optional)</param>
        /// <param name="timeFulfilled">The time at which the student successfully completed the assignment.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentGradebookEntry&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>>> GetStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentGradebookEntries";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (gradebookEntryIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradebookEntryIdentifier", gradebookEntryIdentifier)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (assignmentLateStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentLateStatusDescriptor", assignmentLateStatusDescriptor)); // query parameter
            if (competencyLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
            if (submissionStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "submissionStatusDescriptor", submissionStatusDescriptor)); // query parameter
            if (dateFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateFulfilled", dateFulfilled)); // query parameter
            if (diagnosticStatement != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (letterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "letterGradeEarned", letterGradeEarned)); // query parameter
            if (numericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "numericGradeEarned", numericGradeEarned)); // query parameter
            if (pointsEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pointsEarned", pointsEarned)); // query parameter
            if (timeFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeFulfilled", timeFulfilled)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentGradebookEntry>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
        }
  
        /// <summary>
        /// Retrieves a specific StudentGradebookEntry resource using the resources identifier assigned by the API producer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>RalvoBexStudentGradebookEntry</returns>
        public RalvoBexStudentGradebookEntry GetStudentGradebookEntriesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry> localVarResponse = GetStudentGradebookEntriesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific StudentGradebookEntry resource using the resources identifier assigned by the API producer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentGradebookEntry</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->GetStudentGradebookEntriesById");

            // A single resource is fetched by the producer-assigned id in the path, not by a query
            // filter.
            var path = "/ralvobex/studentGradebookEntries/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an ETag returned earlier so the server can skip sending an
            // unchanged resource. What comes back in that case depends on the response and on
            // Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntriesById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentGradebookEntry) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentGradebookEntry)));
        }
  
        /// <summary>
        /// Retrieves a specific StudentGradebookEntry resource using the resources identifier assigned by the API producer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of RalvoBexStudentGradebookEntry</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry> localVarResponse = await GetStudentGradebookEntriesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific StudentGradebookEntry resource using the resources identifier assigned by the API producer.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentGradebookEntry)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->GetStudentGradebookEntriesById");

            var path = "/ralvobex/studentGradebookEntries/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntriesById", response);
                // Same check as the sync path: a non-null exception from the factory stops the
                // method before deserialization.
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentGradebookEntry>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentGradebookEntry) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentGradebookEntry)));
        }
  
        /// <summary>
        /// Retrieves change version key change events. Results are ordered by change version.                
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 5000)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentGradebookEntryKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange> KeyChangesStudentGradebookEntries (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> localVarResponse = KeyChangesStudentGradebookEntriesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key change events. Results are ordered by change version.                
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 5000)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentGradebookEntryKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> KeyChangesStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Key changes use their own path. The documented default limit here is 5000, not 25.
            var path = "/ralvobex/studentGradebookEntries/keyChanges";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>)));
        }
  
        /// <summary>
        /// Retrieves change version key change events. Results are ordered by change version.                
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 5000)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentGradebookEntryKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> KeyChangesStudentGradebookEntriesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> localVarResponse = await KeyChangesStudentGradebookEntriesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key change events. Results are ordered by change version.                
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 5000)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header value obtained from a Change Query (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentGradebookEntryKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>>> KeyChangesStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentGradebookEntries/keyChanges";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentGradebookEntries", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>)));
        }
  
        /// <summary>
        /// Creates or updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <returns></returns>
        public void PostStudentGradebookEntry (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
             // Only the side effect is kept. Use the WithHttpInfo variant to inspect the status
             // code or response headers such as ETag.
             PostStudentGradebookEntryWithHttpInfo(studentGradebookEntry);
        }

        /// <summary>
        /// Creates or updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentGradebookEntryWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PostStudentGradebookEntry");

            // POST goes to the collection path with no id, and the server decides whether this is
            // a create or an update.
            var path = "/ralvobex/studentGradebookEntries";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The entry has already been checked for null, so it is serialized through ApiClient
            // into the request body as a string.
            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
            }
            else
            {
                postBody = studentGradebookEntry; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check so it can be returned to callers who
            // use the WithHttpInfo variant.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentGradebookEntry", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
  
        /// <summary>
        /// Creates or updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentGradebookEntryAsync (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
             await PostStudentGradebookEntryAsyncWithHttpInfo(studentGradebookEntry);

        }

        /// <summary>
        /// Creates or updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentGradebookEntryAsyncWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PostStudentGradebookEntry");

            var path = "/ralvobex/studentGradebookEntries";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
            }
            else
            {
                postBody = studentGradebookEntry; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentGradebookEntry", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
  
        /// <summary>
        /// Updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutStudentGradebookEntry (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
             // An id is required in the path as well as the body. Both are checked for null before
             // anything is sent.
             PutStudentGradebookEntryWithHttpInfo(id, studentGradebookEntry, ifMatch);
        }

        /// <summary>
        /// Updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentGradebookEntryWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");

            var path = "/ralvobex/studentGradebookEntries/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the resource still matching this ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the id and If-Match have been set, and is sent with PUT
            // to the id-specific path.
            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
            }
            else
            {
                postBody = studentGradebookEntry; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentGradebookEntry", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
  
        /// <summary>
        /// Updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentGradebookEntryAsync (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
             await PutStudentGradebookEntryAsyncWithHttpInfo(id, studentGradebookEntry, ifMatch);

        }

        /// <summary>
        /// Updates a StudentGradebookEntry resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the StudentGradebookEntry.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the StudentGradebookEntry resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentGradebookEntryAsyncWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");

            var path = "/ralvobex/studentGradebookEntries/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
            }
            else
            {
                postBody = studentGradebookEntry; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentGradebookEntry", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
