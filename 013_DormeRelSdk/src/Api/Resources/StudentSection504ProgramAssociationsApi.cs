/*
 * Gives typed access to the /ralvobex/studentSection504ProgramAssociations resource through three
 * calls: delete one record by id, list records with paging, change-version and key filters, and
 * post one record. The three methods share a pattern. They set up empty path, query, header, form
 * and file collections, seed headers from Configuration.DefaultHeader, and let ApiClient pick JSON
 * content types. They attach a bearer token if configured and send through ApiClient.CallApi.
 * Before returning, each asks ExceptionFactory whether the response should become an exception.
 * Only the list call deserializes a body; the delete and post calls return status and headers
 * alone.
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
    public class StudentSection504ProgramAssociationsApi : IStudentSection504ProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Placeholder factory that returns null for any response. It is replaced in each
        /// constructor by Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration whose BasePath is the given string. Requests from this
        /// instance then go to that base.
        /// </summary>
        public StudentSection504ProgramAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Falls back to Configuration.Default when given null, so instances built this way all
        /// read the same configuration object. A supplied configuration is kept by reference, and
        /// later changes to it show up here.
        /// </summary>
        public StudentSection504ProgramAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Asks the current ApiClient's RestClient for its BaseUrl and returns its string form. If
        /// Configuration is swapped, the result follows the new client.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// A delegate that combines several factories is refused when read, with
        /// InvalidOperationException, because only one returned exception could be thrown per call.
        /// Assigning null is allowed and turns off response checking in every method below.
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
        /// Throws a 400 ApiException for a null id without contacting the server. On success the
        /// returned ApiResponse has null data and holds only the status code and headers.
        /// </summary>
        public ApiResponse<Object> DeleteStudentSection504ProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentSection504ProgramAssociationsApi->DeleteStudentSection504ProgramAssociationById");

            var path = "/ralvobex/studentSection504ProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh dictionary is built from DefaultHeader for each call, so the Accept,
            // If-Match and Authorization entries added below stay local to this request. Add
            // throws if DefaultHeader already defines Accept or If-Match.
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

            // Registers the id under the name used by the {id} segment of the path above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Included only when supplied. The If-Match request header lets the server apply the
            // delete only to the version the caller has.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization entry inherited from DefaultHeader. An
                // empty or null AccessToken leaves headers untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The numeric status is taken from the response before any exception decision, and it
            // ends up in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            // A null factory skips the check entirely, so error responses are returned like
            // successful ones.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteStudentSection504ProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the list query from the nullable filters. Those typed as object are accepted in
        /// the signature but do not reach the request.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSection504ProgramAssociation>> GetStudentSection504ProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, long? educationOrganizationId = null, object unused9 = null, string programName = null, object unused11 = null, string stateId = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null)
        {

            var path = "/ralvobex/studentSection504ProgramAssociations";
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

            // Each filter is added only when non-null. A value of 0, such as offset 0 or
            // minChangeVersion 0, is sent like any other value. Pairs keep the order of these
            // lines, so offset always precedes limit when both are present.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are sent independently of offset and limit. The caller
            // chooses which paging style to use.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // minChangeVersion and maxChangeVersion are separate filters, and either may be sent
            // alone. Setting minChangeVersion 10 and maxChangeVersion 20 adds two pairs.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (stateId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateId", stateId)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Converting HttpStatusCode to int gives the plain number, for example 200 or 404,
            // stored in the result.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentSection504ProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The headers are converted with ToDictionary, which throws on a repeated header name.
            // The body is deserialized as a list of RalvoBexStudentSection504ProgramAssociation
            // and then cast.
            return new ApiResponse<List<RalvoBexStudentSection504ProgramAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentSection504ProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSection504ProgramAssociation>)));
        }

        /// <summary>
        /// Rejects a null model with a 400 ApiException, then sends it as a POST body. The returned
        /// data is null, so only status and headers are available.
        /// </summary>
        public ApiResponse<Object> PostStudentSection504ProgramAssociationWithHttpInfo (RalvoBexStudentSection504ProgramAssociation studentSection504ProgramAssociation)
        {
            // verify the required parameter 'studentSection504ProgramAssociation' is set
            if (studentSection504ProgramAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentSection504ProgramAssociation' when calling StudentSection504ProgramAssociationsApi->PostStudentSection504ProgramAssociation");

            var path = "/ralvobex/studentSection504ProgramAssociations";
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

            // The model goes through ApiClient.Serialize, and CallApi receives that serialized
            // body in postBody.
            if (studentSection504ProgramAssociation != null && studentSection504ProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSection504ProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSection504ProgramAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token replaces any default Authorization header for this request only.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The name passed here identifies the post operation to the factory, which can
                // inspect the response and return an exception to throw.
                var exception = ExceptionFactory("PostStudentSection504ProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
