/*
 * Client for the /ralvobex/studentSchoolAssociations resource with two operations: a filtered GET
 * that returns RalvoBexStudentSchoolAssociation records, and a POST of one such record. Both
 * methods copy the configured default headers, choose JSON Content-Type and Accept through the
 * ApiClient, add a Bearer token when Configuration.AccessToken is non-empty, and send the request
 * with ApiClient.CallApi. The raw response then passes through ExceptionFactory, which can turn it
 * into a thrown exception. Otherwise the status code and headers, plus the deserialized list for
 * the GET, come back in an ApiResponse. Configuration and the exception factory are read at call
 * time, so changing them affects later requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public class StudentSchoolAssociationsApi : IStudentSchoolAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Returns null for any response, so no exception is raised. Both constructors replace it
        /// immediately with Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates its own Configuration holding only this BasePath, independent of
        /// Configuration.Default. A token or default headers must be set on that Configuration
        /// afterwards if the server needs them.
        /// </summary>
        public StudentSchoolAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or nothing, selects Configuration.Default. A supplied Configuration is
        /// kept by reference, not copied.
        /// </summary>
        public StudentSchoolAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The result comes from the RestClient inside ApiClient, not from the BasePath property.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Setting null disables the per-response check in both request methods. A non-null factory
        /// is called with the operation name and the response, and any exception it returns is
        /// thrown.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Reading a combined delegate with several handlers throws
                // InvalidOperationException. Request methods read this property after the HTTP
                // call, so the request would already have been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Sends GET to the collection path and returns the body as a List of
        /// RalvoBexStudentSchoolAssociation, along with status code and headers. Nothing is
        /// required; every filter added below is sent only when non-null.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused5 = null, int? schoolId = null, string stateId = null, object unused8 = null, object unused9 = null, int? educationOrganizationId = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, string id = null, object unused23 = null, object unused24 = null, object unused25 = null, object unused26 = null, object unused27 = null)
        {

            var path = "/ralvobex/studentSchoolAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of DefaultHeader, so the headers added below never change the
            // Configuration's own dictionary.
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
            // Add throws ArgumentException if the copied defaults already contain an 'Accept' key.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null skips a filter, so offset 0 or totalCount false is still sent. With limit
            // 100 and schoolId 255901 and the rest null, the query holds limit first, then
            // schoolId, following the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version filters are long?, so values beyond the int range reach
            // ParameterToKeyValuePairs unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (stateId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateId", stateId)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization copied from DefaultHeader; when the token
                // is null or empty, a default Authorization entry, if any, stays as it was.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            // Every response, including successful ones, goes through the factory. Only a non-null
            // result interrupts the method.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for the list type and its result is cast to it. This runs only
            // after the factory check has passed without throwing.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociation>)));
        }

        /// <summary>
        /// POSTs one serialized association to the collection path and returns status code and
        /// headers with null data. A null argument throws ApiException with code 400 before any
        /// request is built.
        /// </summary>
        public ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation)
        {
            // verify the required parameter 'studentSchoolAssociation' is set
            if (studentSchoolAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PostStudentSchoolAssociation");

            var path = "/ralvobex/studentSchoolAssociations";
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

            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
            {
                // The body handed to CallApi is the serialized form of the model, not the model
                // object itself.
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // This is the same operation name that appears in the missing-parameter message
                // above.
                var exception = ExceptionFactory("PostStudentSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
