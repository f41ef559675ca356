/*
 * Wraps one HTTP operation, listing courses with optional filters, and returns the parsed list
 * with the status code and headers. The call copies the configuration's default headers and picks
 * JSON Content-Type and Accept. It adds each non-null filter as a query pair and a bearer token
 * when one is set, then sends a GET through the Configuration's ApiClient. The ExceptionFactory
 * may turn the response into an exception before the body is deserialized.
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
    /// Per-call collections are rebuilt each time; only Configuration and the exception factory
    /// persist.
    /// </summary>
    public class CoursesApi : ICoursesApi, IApiAccessor
    {
        /// <summary>
        /// Overwritten by both constructors with Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public CoursesApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted configuration means Configuration.Default; a given one is used by
        /// reference.
        /// </summary>
        public CoursesApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// A multi-target delegate makes the getter, and so the list call, throw
        /// InvalidOperationException; null disables the check.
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
        /// Each filter is sent only when non-null, e.g. courseCode "ALG1" with limit 10 adds just
        /// those two pairs, in the order of the lines below.
        /// </summary>
        public ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string courseCode = null, long? educationOrganizationId = null, string courseTitle = null, string id = null)
        {

            var path = "/ralvobex/courses";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Accept is added with Add, so a DefaultHeader already holding Accept makes this call
            // throw ArgumentException.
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (courseTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization; a null or empty token keeps the default.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A thrown exception here prevents deserialization of the body.
                var exception = ExceptionFactory("GetCourses", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws on repeated header names. A null from Deserialize stays null
            // after the cast, while any other type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexCourse>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexCourse>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourse>)));
        }
    }
}
