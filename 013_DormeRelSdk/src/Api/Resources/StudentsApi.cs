/*
 * Reads, creates and replaces student records on the /ralvobex/students endpoint with GET, POST
 * and PUT. All three methods follow the same order: copy the default headers, pick JSON content
 * and accept types, and add query, path or body values. They then attach the bearer token when one
 * is set and let the Configuration's ApiClient send the request with retries. Each response passes
 * through the ExceptionFactory before anything is returned. Only the GET deserializes a body,
 * while POST and PUT return just the status code and headers.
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
    public class StudentsApi : IStudentsApi, IApiAccessor
    {
        /// <summary>
        /// Returns no exception until a constructor replaces it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates its own Configuration from the base path instead of using Configuration.Default,
        /// so token and default headers must be set on that instance.
        /// </summary>
        public StudentsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument the API uses the object returned by Configuration.Default, so later
        /// changes to that same object, such as a new AccessToken, apply to this instance's
        /// requests.
        /// </summary>
        public StudentsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the URL held by the RestClient that sends requests, not Configuration.BasePath.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this at call time, so replacing it redirects later calls to
        /// the new configuration's ApiClient, token and headers.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// The getter throws InvalidOperationException when several delegates are combined; a null
        /// factory is allowed and makes the request methods skip their error check.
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
        /// Each filter is optional and a null one adds no query pair; offset/limit and
        /// pageToken/pageSize are all forwarded when set, so the server receives whatever
        /// combination the caller passes.
        /// </summary>
        public ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, string multipleBirthStatus = null, string personalTitlePrefix = null, object unused26 = null, object unused27 = null, object unused28 = null)
        {

            var path = "/ralvobex/students";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps Accept and Authorization local to this call; because Accept is added
            // with Add, DefaultHeader must not already contain an Accept key or an
            // ArgumentException is thrown.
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

            // Pairs are appended in the order of these lines: offset 100, limit 50 and
            // minChangeVersion 5 become offset=100, limit=50, minChangeVersion=5.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // ParameterToString writes a boolean as lower-case true or false.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (stateId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateId", stateId)); // query parameter
            if (personId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            if (sourceSystemDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            if (citizenshipStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "citizenshipStatusDescriptor", citizenshipStatusDescriptor)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (maidenName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            if (multipleBirthStatus != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "multipleBirthStatus", multipleBirthStatus)); // query parameter
            if (personalTitlePrefix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A null or empty AccessToken leaves the request without this header; a set token
                // overwrites any Authorization from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The response is the final attempt after CallApi's retries on status 0, 408, 429,
            // 500, 502, 503 or 504. Its headers include the ElapsedMilliseconds, RetriesInvoked
            // and HttpStatusCodes values CallApi appends, so the dictionary built below carries
            // them too.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and the response; any non-null exception it
                // returns is thrown here, and null means success.
                var exception = ExceptionFactory("GetStudents", response);
                if (exception != null) throw exception;
            }

            // The JSON body is read as a list of students; a parse failure is rethrown by
            // Deserialize as ApiException with status 500.
            return new ApiResponse<List<RalvoBexStudent>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudent>)));
        }

        /// <summary>
        /// A null student is rejected with ApiException 400 before any request is built, so nothing
        /// reaches the network.
        /// </summary>
        public ApiResponse<Object> PostStudentWithHttpInfo (RalvoBexStudent student)
        {
            // verify the required parameter 'student' is set
            if (student == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'student' when calling StudentsApi->PostStudent");

            var path = "/ralvobex/students";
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

            if (student != null && student.GetType() != typeof(byte[]))
            {
                // Serialize produces a JSON string with Json.NET's default settings, and
                // PrepareRequest attaches it as the request body under the application/json
                // content type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            }
            else
            {
                postBody = student; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // As with GET, the header is added only when AccessToken is non-empty and
                // overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown, so a failed create never
                // reaches the return below.
                var exception = ExceptionFactory("PostStudent", response);
                if (exception != null) throw exception;
            }

            // The reply body is never read, so the data is null and the caller learns the outcome
            // only from the status code and headers.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Both id and student are checked before any request work, each failing with ApiException
        /// 400; ifMatch is optional.
        /// </summary>
        public ApiResponse<Object> PutStudentWithHttpInfo (string id, RalvoBexStudent student, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentsApi->PutStudent");
            // verify the required parameter 'student' is set
            if (student == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'student' when calling StudentsApi->PutStudent");

            // PrepareRequest fills the {id} placeholder from pathParams as a URL segment, so id
            // abc targets /ralvobex/students/abc.
            var path = "/ralvobex/students/{id}";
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

            // ParameterToString passes a string through Convert.ToString, so the id is sent as
            // given.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (student != null && student.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            }
            else
            {
                postBody = student; // byte array
            }
            // Under HTTP, If-Match makes the replacement conditional on the resource's current
            // entity tag. It is added with Add, so DefaultHeader must not already contain
            // If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Set after the If-Match header so a non-empty token always wins over any
                // Authorization value copied from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The status code is taken from the last retry attempt, before the factory can turn
            // the response into an exception.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The operation name PutStudent is passed so the factory can tell which call
                // failed; a null result lets the method return normally.
                var exception = ExceptionFactory("PutStudent", response);
                if (exception != null) throw exception;
            }

            // As with POST, no body is deserialized; only the status code and headers, including
            // CallApi's timing and retry entries, reach the caller.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
