/*
 * Queries /ralvobex/schools with optional filters and returns the matching RalvoBexSchool list
 * together with the HTTP status code and response headers. A Configuration, given or defaulted,
 * supplies the ApiClient that selects content headers, converts parameters, sends the request and
 * deserializes the reply. The ExceptionFactory hook sits between sending and deserializing and can
 * turn any response into a thrown exception. Only a synchronous form of the query exists in this
 * class.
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
    public class SchoolsApi : ISchoolsApi, IApiAccessor
    {
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration from the base path rather than using Configuration.Default.
        /// </summary>
        public SchoolsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public SchoolsApi(DormeRel.Sdk.Client.Configuration configuration = null)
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
                // The setter does not reject a multicast value; it throws
                // InvalidOperationException on the first read instead. In the operation below,
                // that read happens after the request has already gone out.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Takes thirteen optional filters. requestTotalCount is a string, not a bool, and is sent
        /// as given. The path has no placeholders, so pathParams stays empty.
        /// </summary>
        public ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo (int? offset = null, int? limit = null, string requestTotalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null)
        {

            var path = "/ralvobex/schools";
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
            // The only offered type is application/json. ApiClient makes the choice and passes it
            // to CallApi, even though this GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added with Add, so a DefaultHeader that already holds an "Accept" key with
            // the same spelling makes this throw ArgumentException before the request is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query order follows these lines, not the order the caller names its arguments in. A
            // call with schoolId 5 and limit 25 yields the limit pair before the schoolId pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (requestTotalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "requestTotalCount", requestTotalCount)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (charterApprovalSchoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalSchoolYear", charterApprovalSchoolYear)); // query parameter
            if (administrativeFundingControlDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "administrativeFundingControlDescriptor", administrativeFundingControlDescriptor)); // query parameter
            if (charterApprovalAgencyTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterApprovalAgencyTypeDescriptor", charterApprovalAgencyTypeDescriptor)); // query parameter
            if (charterStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (internetAccessDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessDescriptor", internetAccessDescriptor)); // query parameter
            if (magnetSpecialProgramEmphasisSchoolDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "magnetSpecialProgramEmphasisSchoolDescriptor", magnetSpecialProgramEmphasisSchoolDescriptor)); // query parameter
            if (schoolTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolTypeDescriptor", schoolTypeDescriptor)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty AccessToken replaces any copied Authorization header. When the token
                // is null or empty, whatever DefaultHeader held is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // StatusCode is an HttpStatusCode enum, and the cast gives its numeric code; NotFound
            // becomes 404.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The hook receives "GetSchools" as the operation name. A returned exception is
                // thrown here, so callers see it instead of an ApiResponse.
                var exception = ExceptionFactory("GetSchools", response);
                if (exception != null) throw exception;
            }

            // ToDictionary needs unique header names, so two response headers with one name throw
            // ArgumentException here. The deserialized object is cast to List<RalvoBexSchool>,
            // which throws InvalidCastException if ApiClient returns another type.
            return new ApiResponse<List<RalvoBexSchool>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexSchool>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchool>)));
        }
    }
}
