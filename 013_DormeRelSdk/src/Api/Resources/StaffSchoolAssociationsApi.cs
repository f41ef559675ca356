/*
 * Gives synchronous access to the staffSchoolAssociations resource under /ralvobex: removing one
 * record by id, listing records that match optional filters, and creating a record from a
 * RalvoBexStaffSchoolAssociation. All three follow the same path: check required arguments,
 * assemble per-request parameter collections, copy Configuration.DefaultHeader and add Accept and
 * a bearer token, call Configuration.ApiClient.CallApi, let ExceptionFactory decide whether the
 * response becomes an exception, and wrap status code and headers in an ApiResponse. Only the list
 * call returns a body, deserialized into model objects. Configuration and the exception factory
 * are the state every call shares; either constructor sets both, so no further setup order is
 * needed.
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
    /// Configuration is a public settable property, so assigning a different one redirects all
    /// later calls of this instance.
    /// </summary>
    public class StaffSchoolAssociationsApi : IStaffSchoolAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// The initial value answers null for any response; it never survives construction, since
        /// both constructors overwrite it.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a fresh Configuration carrying only the given BasePath.
        /// </summary>
        public StaffSchoolAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Falls back to Configuration.Default only when the argument is null; a supplied
        /// Configuration is used by reference.
        /// </summary>
        public StaffSchoolAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the BaseUrl of the RestClient held by Configuration.ApiClient, not the BasePath
        /// property.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// A null factory makes every response, whatever its status, return normally instead of
        /// being checked.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList has length 1 for an ordinary delegate, so this check fires
                // only for combined delegates such as a += b.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Throws ApiException with code 400 for a null id without contacting the server; on
        /// success returns status code and headers only, with null data.
        /// </summary>
        public ApiResponse<Object> DeleteStaffSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->DeleteStaffSchoolAssociationById");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Dictionary.Add below throws ArgumentException if DefaultHeader already has an
            // "Accept" or "If-Match" key in the same spelling; the Authorization line uses the
            // indexer and cannot collide.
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

            // The value is stored under "id", the name of the {id} placeholder in path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match value, typically an ETag from an earlier read; by HTTP rules a
            // mismatch should make the server refuse the delete with 412.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // With a null or empty token no Authorization header is added here, so only one
                // from DefaultHeader would be sent; a non-empty token overrides that entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            // Runs after the request has completed, so a thrown exception reports a response the
            // server has already sent; a null return from the factory lets the method return
            // normally.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteStaffSchoolAssociationById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, so a response repeating a header name makes
            // ToDictionary throw ArgumentException.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Sends only the filters that are non-null; for example schoolId 255901001 with limit 100
        /// produces a limit pair and then a schoolId pair and nothing else. The body is
        /// deserialized into List&lt;RalvoBexStaffSchoolAssociation&gt;.
        /// </summary>
        public ApiResponse<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? schoolId = null, string staffUniqueId = null, string calendarCode = null, string id = null)
        {

            var path = "/ralvobex/staffSchoolAssociations";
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

            // Append order follows these lines, not the argument order at the call site; every
            // pair is built with an empty string as first argument.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // schoolId is a nullable long, so a zero value is still sent; only null omits it.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter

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

            // The enum is cast to its numeric code, e.g. OK to 200.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            // A body that deserializes to null yields null data; a result of another type throws
            // InvalidCastException at this cast.
            return new ApiResponse<List<RalvoBexStaffSchoolAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStaffSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffSchoolAssociation>)));
        }

        /// <summary>
        /// A null model is rejected with ApiException 400 before anything is sent. Success yields
        /// status code and headers; data is always null.
        /// </summary>
        public ApiResponse<Object> PostStaffSchoolAssociationWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation)
        {
            // verify the required parameter 'staffSchoolAssociation' is set
            if (staffSchoolAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'staffSchoolAssociation' when calling StaffSchoolAssociationsApi->PostStaffSchoolAssociation");

            var path = "/ralvobex/staffSchoolAssociations";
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

            // Reached with a non-null model, which ApiClient.Serialize converts into the body
            // passed to CallApi.
            if (staffSchoolAssociation != null && staffSchoolAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffSchoolAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffSchoolAssociation; // byte array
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
                var exception = ExceptionFactory("PostStaffSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
