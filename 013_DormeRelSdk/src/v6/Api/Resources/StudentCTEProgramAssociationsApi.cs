/*
 * Reads and creates student CTE program association records at
 * /ralvobex/studentCTEProgramAssociations using the ApiClient of a Configuration. Both request
 * methods follow the same sequence: copy the default headers, pick Content-Type and Accept from a
 * JSON-only list, add the method's own parameters, attach a bearer token when one is configured,
 * call CallApi, and pass the response to the exception factory before building an ApiResponse. The
 * GET turns every non-null filter into a query pair and deserializes the body into a list of
 * models. The POST serializes one model as the body and returns only the status and headers.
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
    public class StudentCTEProgramAssociationsApi : IStudentCTEProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Returns null for any response until a constructor swaps in
        /// Configuration.DefaultExceptionFactory. Assigning null later turns off the response check
        /// in both request methods.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public StudentCTEProgramAssociationsApi(String basePath)
        {
            // Builds a private Configuration with only BasePath set. Any access token or default
            // headers must be put on this Configuration before the first request.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public StudentCTEProgramAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the address from the RestClient inside ApiClient, not from
            // Configuration.BasePath.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate could yield several exceptions, and only one can be thrown.
                // Every read of the property is therefore refused while more than one delegate is
                // combined.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Every argument is optional, and a null argument is simply left out. Calling with no
        /// arguments issues a plain GET of the whole collection path.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader keeps the Accept, Snapshot-Identifier and Authorization
            // entries added below out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // ApiClient picks the Content-Type from this one-entry list. The value is passed to
            // CallApi even though postBody stays null for this GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each non-null filter becomes key-value pairs through ParameterToKeyValuePairs with
            // an empty collection format, appended in this fixed order. The test is for null, not
            // for a default value, so offset 0 or totalCount false are still sent. For example,
            // offset 0, limit 25 and a studentUniqueId produce three pairs in that order: offset,
            // limit, studentUniqueId.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (technicalSkillsAssessmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "technicalSkillsAssessmentDescriptor", technicalSkillsAssessmentDescriptor)); // query parameter
            if (nonTraditionalGenderStatus != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nonTraditionalGenderStatus", nonTraditionalGenderStatus)); // query parameter
            if (privateCTEProgram != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "privateCTEProgram", privateCTEProgram)); // query parameter
            // snapshotIdentifier is the only argument sent as a header. Add throws if
            // DefaultHeader already held a Snapshot-Identifier entry.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Set through the indexer, so a default Authorization entry is replaced. The
                // header is added only when a non-empty token exists.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The HttpStatusCode value is cast to its number, so OK becomes 200.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // This runs before deserialization, so a response the factory turns into an
                // exception is never parsed into models.
                var exception = ExceptionFactory("GetStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of association models and cast to that type. The
            // status code and header dictionary come from the same response.
            return new ApiResponse<List<RalvoBexStudentCTEProgramAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentCTEProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCTEProgramAssociation>)));
        }

        /// <summary>
        /// Rejects a null model with an ApiException carrying 400 before any header is built or
        /// request is sent.
        /// </summary>
        public ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation)
        {
            // verify the required parameter 'studentCTEProgramAssociation' is set
            if (studentCTEProgramAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentCTEProgramAssociation' when calling StudentCTEProgramAssociationsApi->PostStudentCTEProgramAssociation");

            var path = "/ralvobex/studentCTEProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The same per-call copy of DefaultHeader as in the GET, so the Accept and
            // Authorization changes stay local.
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

            // Past the null check, the model goes through ApiClient.Serialize, and the result is
            // handed to CallApi as the request body.
            if (studentCTEProgramAssociation != null && studentCTEProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCTEProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentCTEProgramAssociation; // byte array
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
                // The operation name lets the shared factory tell this POST apart from the GET on
                // the same path.
                var exception = ExceptionFactory("PostStudentCTEProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns only the status and headers, with null data. The response body of the POST
            // is not read.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
