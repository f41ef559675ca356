/*
 * Wraps three HTTP operations on course transcripts: delete one by id, list with optional filters,
 * and create one from a model. Each call copies the configuration's default headers, picks JSON
 * Content-Type and Accept, and adds its own path, query, header or body values. A bearer token is
 * added when AccessToken is non-empty, and the request is sent through the Configuration's
 * ApiClient. The ExceptionFactory then decides whether the response becomes an exception before
 * status and headers are wrapped in an ApiResponse. The instance keeps only its Configuration and
 * exception factory between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Instances hold no request data between calls, so one instance can issue any mix of these
    /// operations in any order after construction.
    /// </summary>
    public class CourseTranscriptsApi : ICourseTranscriptsApi, IApiAccessor
    {
        /// <summary>
        /// Replaced in both constructors by Configuration.DefaultExceptionFactory, so this
        /// null-returning lambda never governs a call unless a caller later assigns it back.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The Configuration built here is new and separate from Configuration.Default, so token or
        /// header changes on it affect only this instance.
        /// </summary>
        public CourseTranscriptsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument selects Configuration.Default; otherwise the given object is
        /// stored as is, not copied, so later edits to it reach this instance.
        /// </summary>
        public CourseTranscriptsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Asks the ApiClient's RestClient for its base URL, so the result depends on the
        /// Configuration assigned at the moment of the call.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read anew in every step of each call, so replacing it takes effect from the next request
        /// on.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Accepts null, which turns off response checking in every call method. A delegate built
        /// from several handlers with += makes the getter throw InvalidOperationException, and so
        /// makes every call method throw after sending its request.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DELETE by id, returning status and headers with no data. A null id throws ApiException
        /// with code 400 and sends nothing.
        /// </summary>
        public ApiResponse<Object> DeleteCourseTranscriptByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy of DefaultHeader is local to this call. Accept and If-Match are added with
            // Add, which throws ArgumentException if DefaultHeader already has that key.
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

            // Stored under "id" to match the {id} placeholder in path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only for a non-null ifMatch, so a plain delete sends no If-Match header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization with "Bearer " plus the token, e.g. "Bearer
                // xyz" for AccessToken "xyz".
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The HttpStatusCode enum cast to int, e.g. OK gives 200.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown here, so the caller gets no
                // ApiResponse for that response.
                var exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, so a response repeating one header Name makes
            // ToDictionary throw ArgumentException.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// GET on the transcripts list, returning the deserialized list. The query is built only
        /// from the named string, number and bool filters, each sent when non-null. For example,
        /// pageSize 100 and minChangeVersion 0 add two pairs, since 0 is not null.
        /// </summary>
        public ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, string courseCode = null, object unused9 = null, long? educationOrganizationId = null, object unused11 = null, string stateId = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null, object unused24 = null, object unused25 = null, object unused26 = null, object unused27 = null, object unused28 = null, object unused29 = null, object unused30 = null, object unused31 = null, string id = null, object unused33 = null, object unused34 = null, object unused35 = null, object unused36 = null, object unused37 = null)
        {

            var path = "/ralvobex/courseTranscripts";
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

            // Pairs are appended in the order of these lines; the filters in this group are
            // independent, so moving a line changes only pair order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (stateId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateId", stateId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Without a token, only what DefaultHeader holds for Authorization is sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Cast to int for the ApiResponse, e.g. Created becomes 201.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The check runs before deserialization, so a rejected response never reaches
                // Deserialize.
                var exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The Deserialize result is cast to List<RalvoBexCourseTranscript>: null stays null,
            // and any other type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexCourseTranscript>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexCourseTranscript>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// POST of one transcript, returning status and headers with null data. A null model throws
        /// ApiException with code 400 before the request is built.
        /// </summary>
        public ApiResponse<Object> PostCourseTranscriptWithHttpInfo (RalvoBexCourseTranscript courseTranscript)
        {
            // verify the required parameter 'courseTranscript' is set
            if (courseTranscript == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            var path = "/ralvobex/courseTranscripts";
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

            // The model is passed through ApiClient.Serialize, and its output is what CallApi
            // receives as the body.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            }
            else
            {
                postBody = courseTranscript; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Indexer assignment means a token always wins over a default Authorization
                // header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Used only in the ApiResponse built below, once the factory has accepted the
            // response.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // The create call returns no parsed body; the outcome is carried by the status code
            // and headers.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
