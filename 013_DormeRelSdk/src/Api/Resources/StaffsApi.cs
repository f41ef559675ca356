/*
 * Sends an authenticated GET for the staff collection and returns the status code, the response
 * headers and the body deserialized as a list of RalvoBexStaff. The Configuration chosen at
 * construction supplies the ApiClient, the default headers and the access token. Each call builds
 * fresh parameter collections and adds only the optional filters that are set to the query string.
 * It then sends the request through ApiClient.CallApi and lets ExceptionFactory turn the response
 * into an exception before any deserialization runs.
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
    /// Keeps no per-request state, and every call reads Configuration when it runs, so replacing
    /// Configuration or its AccessToken between calls changes the next request.
    /// </summary>
    public class StaffsApi : IStaffsApi, IApiAccessor
    {
        /// <summary>
        /// The initial value returns null for every response, which means nothing is thrown; both
        /// constructors replace it straight away with Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public StaffsApi(String basePath)
        {
            // Builds a new Configuration here and sets only BasePath in it; the error policy is
            // assigned on the next line, as in the other constructor.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public StaffsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // A null argument falls back to Configuration.Default instead of failing, so the
            // parameterless form still has a client, headers and token source.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the ApiClient's RestClient.BaseUrl, which is what requests actually
        /// go to, not from Configuration.BasePath.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built from several handlers with += has an invocation list longer
                // than one, and only one returned exception could be thrown, so reading the
                // property then throws InvalidOperationException; every API call reads it.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Sends GET /ralvobex/staffs with only the arguments that are non-null; every parameter is
        /// optional, so a call with no arguments sends no query string. For example, offset 0 and
        /// limit 25 with everything else null produce exactly two pairs, offset then limit.
        /// </summary>
        public ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo (int? offset = null, int? limit = null, string orderBy = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null)
        {

            var path = "/ralvobex/staffs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader into a new dictionary, so the Accept and Authorization entries
            // added below stay on this request and never change the configured defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is still chosen although this GET sends no body, because CallApi
            // takes it along with the other request parts.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if DefaultHeader already holds an Accept
            // key; Authorization below uses the indexer and overwrites instead.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is appended only when non-null, in the order written here; an empty
            // string is still sent, because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (orderBy != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "orderBy", orderBy)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (personId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personId", personId)); // query parameter
            if (sourceSystemDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptor", sourceSystemDescriptor)); // query parameter
            if (citizenshipStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "citizenshipStatusDescriptor", citizenshipStatusDescriptor)); // query parameter
            if (highestCompletedLevelOfEducationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (birthDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "birthDate", birthDate)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            if (highlyQualifiedTeacher != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highlyQualifiedTeacher", highlyQualifiedTeacher)); // query parameter
            if (hispanicLatinoEthnicity != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (loginId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (maidenName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maidenName", maidenName)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            if (personalTitlePrefix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "personalTitlePrefix", personalTitlePrefix)); // query parameter
            if (yearsOfPriorProfessionalExperience != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "yearsOfPriorProfessionalExperience", yearsOfPriorProfessionalExperience)); // query parameter
            if (yearsOfPriorTeachingExperience != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "yearsOfPriorTeachingExperience", yearsOfPriorTeachingExperience)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added only when AccessToken is non-empty; otherwise the request goes out without
                // Authorization unless DefaultHeader supplied one, and that one would be replaced
                // here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Converts the status enum to its number, for example 200 for OK, for the returned
            // ApiResponse.
            int statusCode = (int)response.StatusCode;
            // The getter runs again here, so a multicast factory makes this throw
            // InvalidOperationException after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory tell calls apart; a null result accepts the
                // response, and deserialization goes ahead.
                var exception = ExceptionFactory("GetStaffs", response);
                if (exception != null) throw exception;
            }

            // Deserializes only after the factory check, so a rejected response is never parsed;
            // ToDictionary throws ArgumentException if the response repeats a header name.
            return new ApiResponse<List<RalvoBexStaff>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStaff>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaff>)));
        }
    }
}
