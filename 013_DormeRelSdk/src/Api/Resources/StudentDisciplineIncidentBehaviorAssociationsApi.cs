/*
 * Wraps the student-discipline-incident-behavior-association resource in three blocking calls:
 * delete by id, a filtered and paged listing, and creation from a model. The three follow the same
 * order. Each checks required input, copies the default headers, negotiates Accept and
 * Content-Type through ApiClient, adds parameters and the optional Bearer token, and then sends
 * with CallApi. Only after the reply arrives does ExceptionFactory get a chance to throw. The
 * listing call alone deserializes a body; the other two return the status and headers with null
 * data.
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
    /// Holds only Configuration and the exception delegate, and reads both afresh in every request
    /// method.
    /// </summary>
    public class StudentDisciplineIncidentBehaviorAssociationsApi : IStudentDisciplineIncidentBehaviorAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Placeholder delegate that returns null for any response; both constructors replace it
        /// before first use.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates its own Configuration seeded only with the given base path, so settings on
        /// Configuration.Default are not picked up.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted configuration falls back to Configuration.Default; any other value is
        /// stored as given.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            // Goes through the setter like any later assignment, so the default factory can be
            // swapped out after construction.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The address comes from ApiClient.RestClient.BaseUrl, so it reflects the client that
        /// requests are actually sent through.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Can be replaced between calls; each request reads it again, so the new client, token and
        /// headers apply from the next call on.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Read after each request to decide whether the response becomes an exception.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Guards against a delegate with several targets, since only one exception can be
                // returned. Such a delegate makes each read throw InvalidOperationException, which
                // in the API methods happens after the request has gone out.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Accepts null, which turns off exception mapping for all calls.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Deletes one association by id; If-Match, when given, is sent as a header so the delete
        /// depends on it.
        /// </summary>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->DeleteStudentDisciplineIncidentBehaviorAssociationById");

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // New dictionary seeded from DefaultHeader, so adding keys here never alters the
            // shared defaults. A default Accept or If-Match entry makes the later Add throw
            // ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Computed and forwarded to CallApi even though a DELETE here carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // No Accept header is added when the selection returns null.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} token in path through the pathParams entry with the same key.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Only a non-null ifMatch adds a header, converted by ParameterToString.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization value from DefaultHeader; with a null
                // or empty token the request goes out without this header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric form of the status, e.g. 404 for NotFound, kept for the result.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A null result from the factory means the response is returned even for an error
                // status.
                var exception = ExceptionFactory("DeleteStudentDisciplineIncidentBehaviorAssociationById", response);
                if (exception != null) throw exception;
            }

            // Builds the result from the status and response headers; duplicate header names would
            // make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Lists associations. Each of the thirteen filters is nullable and is sent only when set,
        /// with integer-like filters such as schoolId or the change versions taken as long.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? discipline = null, long? educationOrganizationId = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, long? schoolId = null, string studentUniqueId = null, string studentUSI = null, string studentParticipationCodeDescriptor = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            // Order of these lines fixes the order of query entries. For example, limit 50 and
            // schoolId 7 give two entries, limit before schoolId.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (discipline != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "discipline", discipline)); // query parameter
            // Long values go through the same conversion as the int ones; none is range-checked
            // here.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // minChangeVersion and maxChangeVersion are independent, so either can be sent alone.
            // For example, minChangeVersion 100 with maxChangeVersion null adds only the
            // minChangeVersion entry.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (behaviorDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptor", behaviorDescriptor)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // studentUSI is a string here and is sent unchanged apart from conversion, separate
            // from studentUniqueId.
            if (studentUSI != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUSI", studentUSI)); // query parameter
            if (studentParticipationCodeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentParticipationCodeDescriptor", studentParticipationCodeDescriptor)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as the delete call: the Bearer header is present only when AccessToken
                // is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // When the factory throws, no deserialization takes place.
                var exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to
            // List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>, so it must produce that
            // type or the cast fails.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)));
        }

        /// <summary>
        /// Creates an association from the model; null throws ApiException with code 400 before the
        /// request is assembled.
        /// </summary>
        public ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentBehaviorAssociation' is set
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PostStudentDisciplineIncidentBehaviorAssociation");

            // Shares the collection path with the listing call; POST instead of GET is the only
            // difference.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize produces the body that CallApi sends with the JSON
                // Content-Type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentDisciplineIncidentBehaviorAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Without a non-empty token the POST is still attempted with whatever headers
                // DefaultHeader supplied.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory aborts the call after the POST has been
                // sent.
                var exception = ExceptionFactory("PostStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null data; no body from the creation reply is
            // parsed.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
