using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public class SurveyQuestionsApi : ISurveyQuestionsApi, IApiAccessor
    {
        /// <summary>
        /// Placeholder until a constructor runs. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so this one only applies if that assignment is
        /// removed. A factory that returns null never raises an error, so every response would
        /// reach the caller as if it succeeded.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration for this instance. Unlike the parameterless constructor,
        /// later changes to Configuration.Default do not reach an instance created this way.
        /// </summary>
        public SurveyQuestionsApi(String basePath)
        {
            // Only BasePath is set here. The access token, default headers and ApiClient come from
            // whatever the Configuration type initializes on its own.
            this.Configuration = new Configuration { BasePath = basePath };
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or nothing, shares Configuration.Default with every other API object built
        /// the same way. Setting AccessToken or default headers on that shared object changes the
        /// requests of all of them.
        /// </summary>
        public SurveyQuestionsApi(Configuration configuration = null)
        {
            if (configuration == null)  // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This runs after the Configuration choice but reads the static
            // DefaultExceptionFactory, so a custom factory on a passed-in configuration is not
            // used. Assign ExceptionFactory after construction to override it.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL the RestClient will actually call, not Configuration.BasePath. If the two
        /// were set separately, this reports the RestClient value.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request reads this property afresh. Swapping it between calls changes the token,
        /// headers and client of the next call, but not of one already in flight.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Every call site invokes the factory and checks for a null return. Setting it to null
        /// turns off all status-based errors, so failed calls return normally with their status
        /// code.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate runs every target but yields only the last target's return
                // value. An exception produced by an earlier target would be silently lost, so
                // multicast delegates are rejected when read, not when assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This is a read-only wrapper over the live Configuration.DefaultHeader dictionary, not a
        /// snapshot. Headers added later through the configuration show up in it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// This writes into the shared Configuration. With the parameterless constructor, every API
        /// object using Configuration.Default receives the header.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocking wrapper that discards the response. Failures surface only as exceptions from
        /// the ExceptionFactory.
        /// </summary>
        public void DeleteSurveyQuestionById(string id, string ifMatch = null)
        {
            DeleteSurveyQuestionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE for one record. Pass ifMatch with a previously fetched ETag so the delete
        /// applies only if the record is unchanged since then.
        /// </summary>
        public ApiResponse<object> DeleteSurveyQuestionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->DeleteSurveyQuestionById");

            // The {id} token is filled from pathParams["id"] by the ApiClient. The key here and
            // the placeholder must keep the same spelling.
            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the defaults so the headers added below stay with this request and never get
            // written back into Configuration.DefaultHeader. Dictionary.Add throws on an existing
            // key, so a default header named Accept, If-Match, If-None-Match or
            // Snapshot-Identifier makes this call throw ArgumentException when the same header is
            // added.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            // The request always declares JSON. Some requests send no body, so this only labels a
            // body when there is one.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is already checked for null above, so this condition is always true here. The
            // parameter is always bound.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An empty string still counts as non-null and is sent as an empty If-Match header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs, so the returned ApiResponse carries
            // the raw HTTP code, 204 or otherwise, whenever no exception is raised.
            int statusCode = (int)response.StatusCode;

            // The property getter runs here and may throw InvalidOperationException for a
            // multicast factory before any status handling happens.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the only way the factory can tell which call
                // failed. The async variant passes the same name, so both report failures alike.
                var exception = ExceptionFactory("DeleteSurveyQuestionById", response);
                if (exception != null) throw exception;
            }

            // DELETE returns no model, so Data is always null. ToDictionary throws
            // ArgumentException if the response repeats a header name, for example two Set-Cookie
            // lines.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Awaits the full request and discards the response. Exceptions from the factory surface
        /// when the returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync(string id, string ifMatch = null)
        {
             await DeleteSurveyQuestionByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Request header may contain &#39;If-Match&#39; hearer with ETag value to specify optimistic concurrency checks.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">Previously retrieved ETag header value (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->DeleteSurveyQuestionById");

            // Kept identical to the blocking variant. Changes to headers, paths or validation must
            // be made in both methods or the two will send different requests.
            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The same per-request copy as the blocking variant, with the same ArgumentException
            // if the default headers already hold a key added below.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // ifMatch is optional. Without it the server is not asked to check the ETag before
            // deleting.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read after the await, so the task completes before the factory sees
            // the response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteSurveyQuestionById", response);
                if (exception != null) throw exception;
            }

            // Data is always null here, as in the blocking DELETE.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Returns only the deserialized list. Use the WithHttpInfo variant to read response
        /// headers.
        /// </summary>
        public List<DeletedResource> DeletesSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesSurveyQuestionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Lists delete events, not live records. Paging and change-version filters apply to those
        /// events.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Fixed literal path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/surveyQuestions/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when it has a value, so omitted arguments leave the server
            // defaults in force. The empty first argument means no collection format, so each
            // value becomes one key=value pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Per the method's own summary, minChangeVersion is exclusive and maxChangeVersion
            // inclusive. For example, min 10 and max 20 return events with versions 11 through 20.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier travels as a header, not in the query string, unlike the
            // other filters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept so callers of the WithHttpInfo form can tell success codes
            // apart when the factory raises nothing.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesSurveyQuestions", response);
                if (exception != null) throw exception;
            }

            // If the factory lets a non-success response through, Data is whatever Deserialize
            // yields for that body, not necessarily a list of deletes.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));

        }

        /// <summary>
        /// Awaits the request and returns only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyQuestionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesSurveyQuestionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves &#39;deletes&#39; change events based on the change version query string parameters. &lt;br /&gt;&lt;b&gt;minChangeVersion&lt;/b&gt; is an exclusive lower bound and &lt;b&gt;maxChangeVersion&lt;/b&gt; is an inclusive upper bound.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">This indicates the minimum change version from which the dependent tracked changes will need to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">This indicates maximum change version up to which the dependent tracked changes will need to be retrieved.  Note that maxChangeVersion must be less than or equal to the total change version count. (optional)</param>
        /// <param name="snapshotIdentifier">ISnapshot Identifier (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Must stay in step with the blocking variant above.
            var path = "/ralvobex/surveyQuestions/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same optional paging and change-version filters as the blocking variant.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Header, not query parameter. The name must match the blocking variant.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the blocking variant, so the factory treats both
                // alike.
                var exception = ExceptionFactory("DeletesSurveyQuestions", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a List<DeletedResource> or null. Any other type
            // would throw InvalidCastException here.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));

        }

        /// <summary>
        /// Returns only the list. The Total-Count header requested through totalCount is available
        /// only from the WithHttpInfo form.
        /// </summary>
        public List<RalvoBexSurveyQuestion> GetSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<RalvoBexSurveyQuestion>> localVarResponse = GetSurveyQuestionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, questionCode, _namespace, surveyIdentifier, surveySectionTitle, questionFormDescriptor, id, questionText, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Every filter is optional. With no arguments, the server's default paging applies to all
        /// survey questions.
        /// </summary>
        public ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/surveyQuestions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging example: offset 50 with limit 25 skips 50 items and returns at most the next
            // 25, items 51 to 75.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=true asks the server for a Total-Count response header. It appears in
            // ApiResponse.Headers, not in Data.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The string filters are exact-match query values. A null argument omits the filter,
            // while an empty string sends it with an empty value.
            if (questionCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionCode", questionCode)); // query parameter
            // The C# parameter carries a leading underscore because namespace is a keyword. The
            // query key stays namespace.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            if (surveySectionTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveySectionTitle", surveySectionTitle)); // query parameter
            if (questionFormDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionFormDescriptor", questionFormDescriptor)); // query parameter
            // Here id is an optional query filter, not a path segment, so a null id is allowed.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (questionText != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionText", questionText)); // query parameter
            // Sent as a header so the whole list is read from one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the async variant.
                var exception = ExceptionFactory("GetSurveyQuestions", response);
                if (exception != null) throw exception;
            }

            // Data holds only the deserialized page. Use the headers for any count.
            return new ApiResponse<List<RalvoBexSurveyQuestion>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyQuestion>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyQuestion>)));

        }

        /// <summary>
        /// Awaits the request and returns only Data, dropping headers such as Total-Count.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexSurveyQuestion>> localVarResponse = await GetSurveyQuestionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, questionCode, _namespace, surveyIdentifier, surveySectionTitle, questionFormDescriptor, id, questionText, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resources using optional paging, change query, and exact match query paramters on complex properties.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">This indicates the minimum change version from which the dependent tracked changes will need to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">This indicates maximum change version up to which the dependent tracked changes will need to be retrieved.  Note that maxChangeVersion must be less than or equal to the total change version count. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be returned by the API.  Defaults to false. (optional, default to false)</param>
        /// <param name="questionCode">The survey question code. (optional)</param>
        /// <param name="_namespace">The namespace for the survey question. (optional)</param>
        /// <param name="surveyIdentifier">Survey identifier. (optional)</param>
        /// <param name="surveySectionTitle">Survey section title. (optional)</param>
        /// <param name="questionFormDescriptor">The format of the survey question. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="questionText">Survey question text. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the SnapshotIdentifier to be used for querying  (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null)
        {
            // Must stay in step with the blocking list call. The two build the same query.
            var path = "/ralvobex/surveyQuestions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Same totalCount handling as the blocking variant. The count arrives as a header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (questionCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionCode", questionCode)); // query parameter
            // The parameter is renamed for the keyword but the query key stays namespace, matching
            // the blocking call.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            if (surveySectionTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "surveySectionTitle", surveySectionTitle)); // query parameter
            if (questionFormDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionFormDescriptor", questionFormDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (questionText != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "questionText", questionText)); // query parameter
            // Header, as in the blocking variant.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSurveyQuestions", response);
                if (exception != null) throw exception;
            }

            // The same cast assumption as the other list calls.
            return new ApiResponse<List<RalvoBexSurveyQuestion>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyQuestion>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyQuestion>)));

        }

        /// <summary>
        /// Returns only Data. With ifNoneMatch set, check the status through the WithHttpInfo form
        /// to tell an unchanged record apart from a missing body.
        /// </summary>
        public RalvoBexSurveyQuestion GetSurveyQuestionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            ApiResponse<RalvoBexSurveyQuestion> localVarResponse = GetSurveyQuestionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Fetches one record by its resource identifier. A null id is rejected before any request
        /// is sent.
        /// </summary>
        public ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->GetSurveyQuestionsById");

            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match with a stored ETag lets the server answer 304 Not Modified with no
            // body. Whether that raises an exception depends on the ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header applies to this single read as well.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the async variant.
                var exception = ExceptionFactory("GetSurveyQuestionsById", response);
                if (exception != null) throw exception;
            }

            // After a 304 the body is empty, so Data reflects whatever Deserialize yields for no
            // content.
            return new ApiResponse<RalvoBexSurveyQuestion>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyQuestion)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyQuestion)));

        }

        /// <summary>
        /// Awaits and returns only Data, so a 304 cannot be told apart from the status here.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexSurveyQuestion> localVarResponse = await GetSurveyQuestionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (DocumentId).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">Previously retrieved ETag header value for a resource (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the SnapshotIdentifier to be used for querying  (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->GetSurveyQuestionsById");

            // Same path template as the other by-id calls. pathParams must supply "id".
            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always true here, because the null check above already returned or threw.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional-read header, as in the blocking variant.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSurveyQuestionsById", response);
                if (exception != null) throw exception;
            }

            // Cast to the single model type. The same notes on empty bodies as the blocking
            // variant apply.
            return new ApiResponse<RalvoBexSurveyQuestion>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyQuestion) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyQuestion)));

        }

        /// <summary>
        /// Create-or-update keyed on the record's natural key. Nothing is returned, and failures
        /// surface only through the ExceptionFactory.
        /// </summary>
        public void PostSurveyQuestion(RalvoBexSurveyQuestion surveyQuestion)
        {
            PostSurveyQuestionWithHttpInfo(surveyQuestion);
        }

        /// <summary>
        /// The body is mandatory. A null model throws ApiException with code 400 locally, before
        /// any request is sent.
        /// </summary>
        public ApiResponse<object> PostSurveyQuestionWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion)
        {
            // verify the required parameter 'surveyQuestion' is set
            if (surveyQuestion == null)
                throw new ApiException(400, "Missing required parameter 'surveyQuestion' when calling SurveyQuestionsApi->PostSurveyQuestion");

            // POST goes to the collection path. The server decides between create and update from
            // the natural key values in the body.
            var path = "/ralvobex/surveyQuestions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to JSON by the ApiClient here, so the body sent is a string,
            // not the object.
            if (surveyQuestion != null && surveyQuestion.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveyQuestion); // http body (model) parameter
            }
            else
            {
                postBody = surveyQuestion; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Create and update may return different success codes. The raw code is kept so
            // callers can tell them apart.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the async variant.
                var exception = ExceptionFactory("PostSurveyQuestion", response);
                if (exception != null) throw exception;
            }

            // No body model is read back, so Data is always null. Any location or ETag sent by the
            // server appears only in Headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Awaits and discards the response.
        /// </summary>
        public async System.Threading.Tasks.Task PostSurveyQuestionAsync(RalvoBexSurveyQuestion surveyQuestion)
        {
             await PostSurveyQuestionAsyncWithHttpInfo(surveyQuestion);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any collection sub-resources (and their sub-resources) are also compared.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveyQuestion">The JSON representation of the \&quot;surveyQuestion\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyQuestionAsyncWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion)
        {
            // verify the required parameter 'surveyQuestion' is set
            if (surveyQuestion == null)
                throw new ApiException(400, "Missing required parameter 'surveyQuestion' when calling SurveyQuestionsApi->PostSurveyQuestion");

            // Must stay in step with the blocking POST.
            var path = "/ralvobex/surveyQuestions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same serialization step as the blocking variant.
            if (surveyQuestion != null && surveyQuestion.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveyQuestion); // http body (model) parameter
            }
            else
            {
                postBody = surveyQuestion; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name as the blocking variant.
                var exception = ExceptionFactory("PostSurveyQuestion", response);
                if (exception != null) throw exception;
            }

            // Data is always null here too.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Replaces the record named by id. Pass ifMatch to make the update conditional.
        /// </summary>
        public void PutSurveyQuestion(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null)
        {
            PutSurveyQuestionWithHttpInfo(id, surveyQuestion, ifMatch);
        }

        /// <summary>
        /// Both id and the body are required. Either one null throws ApiException with code 400
        /// before any request is made.
        /// </summary>
        public ApiResponse<object> PutSurveyQuestionWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->PutSurveyQuestion");

            // verify the required parameter 'surveyQuestion' is set
            if (surveyQuestion == null)
                throw new ApiException(400, "Missing required parameter 'surveyQuestion' when calling SurveyQuestionsApi->PutSurveyQuestion");

            // PUT addresses one record, so the {id} placeholder must be bound below.
            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, per this class's own summary, the server returns 412 when the stored
            // ETag differs. That response goes through the ExceptionFactory like any other.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the headers are set, but no request goes out until
            // CallApi, so this order does not affect the request.
            if (surveyQuestion != null && surveyQuestion.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveyQuestion); // http body (model) parameter
            }
            else
            {
                postBody = surveyQuestion; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept so callers can read the result code, for example 412, if the
            // factory does not throw.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the async variant.
                var exception = ExceptionFactory("PutSurveyQuestion", response);
                if (exception != null) throw exception;
            }

            // Data is always null. A new ETag, if one is sent, is available only in Headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Awaits and discards the response. A 412 surfaces only if the ExceptionFactory raises it.
        /// </summary>
        public async System.Threading.Tasks.Task PutSurveyQuestionAsync(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null)
        {
             await PutSurveyQuestionAsyncWithHttpInfo(id, surveyQuestion, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The values of any collection sub-resources (and their sub-resources) are also compared.  Optimistic updates are possible by the inclusion of an &#39;If-Match&#39; header.  HTTP status code 412 is returned if the resources&#39; current \&quot;eTag\&quot; value does not match.  The new value can be found in the response.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="surveyQuestion">The JSON representation of the \&quot;surveyQuestion\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Previously retrieved ETag header value for a resource (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyQuestionAsyncWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyQuestionsApi->PutSurveyQuestion");

            // verify the required parameter 'surveyQuestion' is set
            if (surveyQuestion == null)
                throw new ApiException(400, "Missing required parameter 'surveyQuestion' when calling SurveyQuestionsApi->PutSurveyQuestion");

            // Must stay in step with the blocking PUT.
            var path = "/ralvobex/surveyQuestions/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always true, because of the null check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional optimistic-concurrency header, as in the blocking variant.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (surveyQuestion != null && surveyQuestion.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(surveyQuestion); // http body (model) parameter
            }
            else
            {
                postBody = surveyQuestion; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name as the blocking variant.
                var exception = ExceptionFactory("PutSurveyQuestion", response);
                if (exception != null) throw exception;
            }

            // Data is always null, as in the blocking PUT.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

    }
}
