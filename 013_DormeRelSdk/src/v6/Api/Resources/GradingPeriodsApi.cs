/*
 * Posts one grading period as JSON to /ralvobex/gradingPeriods. Each call reads the current
 * Configuration for the ApiClient, the default headers and the access token. The ApiClient selects
 * the Content-Type and Accept values, serializes the model and performs the POST. Afterwards
 * ExceptionFactory may turn the response into a thrown exception. If it does not, the status and
 * headers come back with null data.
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
    public class GradingPeriodsApi : IGradingPeriodsApi, IApiAccessor
    {
        /// <summary>
        /// The initial delegate returns null for every response. Whichever constructor runs then
        /// replaces it.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public GradingPeriodsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument selects Configuration.Default, while any other instance is kept as
        /// given. Either way, ExceptionFactory is then set from
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        public GradingPeriodsApi(DormeRel.Sdk.Client.Configuration configuration = null)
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

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Reading the property throws InvalidOperationException when the stored delegate
                // combines more than one target. A null delegate passes through, and the request
                // method then skips the check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// A missing gradingPeriod fails with ApiException(400) before any HTTP work. Nothing is
        /// sent in that case.
        /// </summary>
        public ApiResponse<Object> PostGradingPeriodWithHttpInfo (RalvoBexGradingPeriod gradingPeriod)
        {
            // verify the required parameter 'gradingPeriod' is set
            if (gradingPeriod == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'gradingPeriod' when calling GradingPeriodsApi->PostGradingPeriod");

            var path = "/ralvobex/gradingPeriods";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // These are copied from DefaultHeader, so entries added to this dictionary never
            // change the shared defaults.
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
            // A null Accept selection leaves the header out. An Accept key already in the defaults
            // makes Add throw.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (gradingPeriod != null && gradingPeriod.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(gradingPeriod); // http body (model) parameter
            }
            else
            {
                postBody = gradingPeriod; // byte array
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

            // The cast gives the numeric code, for example 200 for HttpStatusCode.OK.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostGradingPeriod", response);
                if (exception != null) throw exception;
            }

            // The headers are flattened into name/value strings, and the data part is null.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
