/*
 * Turns typed calls into HTTP requests against the studentDisciplineIncidentAssociations resource,
 * covering delete by id, deleted-entry listing, filtered listing, fetch by id, create and replace.
 * Each WithHttpInfo method builds its own path, query and header collections, starting from a copy
 * of Configuration.DefaultHeader. It adds Accept, any request-specific headers and a Bearer token,
 * then sends through Configuration.ApiClient.CallApi or CallApiAsync. ExceptionFactory may convert
 * the response into a thrown exception; otherwise status, headers and any deserialized body go
 * into an ApiResponse. The plain methods call their WithHttpInfo twin and return only Data. The
 * async set repeats every step around an await.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Carries only Configuration and the exception factory as instance state. All request data
    /// lives in locals of each method, so calls on one instance share nothing but those two
    /// members.
    /// </summary>
    public class StudentDisciplineIncidentAssociationsApi : IStudentDisciplineIncidentAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Backing store for ExceptionFactory. The initial lambda returns null for every response,
        /// meaning no exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory before any call can be made.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration with only BasePath assigned. Every other setting, such as
        /// DefaultHeader, AccessToken and ApiClient, is whatever a newly constructed Configuration
        /// holds.
        /// </summary>
        public StudentDisciplineIncidentAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, or none, selects Configuration.Default; otherwise the given object is
        /// kept as is. Every method reads Configuration at call time, so later edits to that
        /// object, such as a new AccessToken, apply to the next request.
        /// </summary>
        public StudentDisciplineIncidentAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from the RestClient inside Configuration.ApiClient rather than from
        /// the BasePath property. It reflects what the client object holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// The setter is public, so replacing Configuration between calls switches the ApiClient,
        /// default headers and token used by later requests. Each method reads this property
        /// several times in one call.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// The getter refuses a multicast delegate with InvalidOperationException, because invoking
        /// one would yield only the last handler's result. A delegate combined from two handlers
        /// has an invocation list of length 2 and fails on the next read. Assigning null switches
        /// error mapping off, and the methods then return an ApiResponse for any status, 404
        /// included.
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
        /// Drops the ApiResponse returned by the WithHttpInfo form. Any exception thrown there,
        /// whether from the id guard or from ExceptionFactory, still reaches the caller.
        /// </summary>
        public void DeleteStudentDisciplineIncidentAssociationById (string id, string ifMatch = null)
        {
             DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. A null id throws ApiException with code 400 before any
        /// collection is built, so no HTTP call is made. The result carries status and headers with
        /// null Data, because this method never reads the response body.
        /// </summary>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            // The {id} placeholder pairs with the "id" key added to pathParams below. The two
            // names must stay identical for the segment to be filled.
            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader so that per-request additions do not alter the configured
            // defaults. Because later headers use Add, a key already present in the copy, such as
            // Accept or If-Match, makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE sends no body, yet a Content-Type is still selected and handed to CallApi
            // below.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The selected value goes to CallApi as its own argument, not into headerParams.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when SelectHeaderAccept returns non-null. A null selection
            // leaves the request with whatever Accept the defaults supplied.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id for the "id" path key. If-Match is added only when
            // ifMatch is non-null, so an empty string is still sent while null omits the header.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer, not Add, so a token overwrites any Authorization copied from
                // DefaultHeader. With a null or empty AccessToken nothing is set here and any
                // default Authorization survives.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Casting HttpStatusCode yields the numeric code; for example NotFound gives 404. This
            // value is what the returned ApiResponse reports.
            int statusCode = (int)response.StatusCode;
            // The ExceptionFactory getter runs twice here, and each read repeats the multicast
            // check. The operation name lets the factory label its exception. Any non-null result
            // is thrown, and a null result lets the method return normally.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            // Each header value is converted with ToString. ToDictionary throws ArgumentException
            // if the response repeats a header name.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, the deserialized list of deleted entries; status and headers are
        /// dropped.
        /// </summary>
        public List<DeletedResource> DeletesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Issues a GET to the deletes sub-path and has no required argument, so there is no guard.
        /// Each argument is omitted when null. For example, offset 0, limit 25 and maxChangeVersion
        /// 900 with minChangeVersion null give three query pairs: offset, limit, maxChangeVersion.
        /// Unlike the main listing, it takes no totalCount.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            // Zero is a value, not an absence: offset 0 is still sent, because only null is
            // skipped. Pairs are appended in statement order, not in the order the caller named
            // the arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Snapshot-Identifier goes out as a header, not a query pair, here and in every other
            // method that takes it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns an object that is cast to List<DeletedResource>. A null result
            // passes the cast and becomes null Data, while any other runtime type throws
            // InvalidCastException.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Forwards all eleven filters in the same order and returns only Data.
        /// </summary>
        public List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> localVarResponse = GetStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, studentParticipationCodeDescriptor, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Issues a GET on the collection path. Ten of the eleven arguments become query pairs and
        /// snapshotIdentifier becomes a header. For example, schoolId 255901 and totalCount true
        /// with all else null produce the pairs totalCount then schoolId, following the statement
        /// order below.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (studentParticipationCodeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentParticipationCodeDescriptor", studentParticipationCodeDescriptor)); // query parameter
            // Here id is only a query filter on the collection, unlike the ById methods, where it
            // fills the {id} path segment and is required.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // The list cast behaves as in the deletes call: a null result gives null Data, and an
            // unexpected type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentDisciplineIncidentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized association and discards status and headers.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> localVarResponse = GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Fetches one association. A null id throws ApiException 400 before any request is made.
        /// If-None-Match and Snapshot-Identifier are optional headers, each added only when
        /// non-null.
        /// </summary>
        public ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When both optional values are given, the request carries both headers. Either one
            // clashing with a key copied from DefaultHeader makes Add throw before the request is
            // sent.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A null Deserialize result gives null Data rather than an exception, so callers of
            // the plain form may receive null.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentDisciplineIncidentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// Discards the ApiResponse; a null argument still throws from the guard in the
        /// WithHttpInfo form.
        /// </summary>
        public void PostStudentDisciplineIncidentAssociation (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
             PostStudentDisciplineIncidentAssociationWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        /// <summary>
        /// Creates an association with a POST to the collection path. A null model throws
        /// ApiException 400 before the request. The returned ApiResponse has null Data, because
        /// this method never reads the response body.
        /// </summary>
        public ApiResponse<Object> PostStudentDisciplineIncidentAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // A model instance is passed through ApiClient.Serialize and the result becomes
            // postBody. The else branch assigns the argument unchanged.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Applies the same overwrite rule as the other methods: a non-empty token replaces
                // any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Sync and async forms pass the same operation name, so the factory sees no
                // difference between them.
                var exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Forwards id, model and ifMatch in that order and drops the ApiResponse.
        /// </summary>
        public void PutStudentDisciplineIncidentAssociation (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
             PutStudentDisciplineIncidentAssociationWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the association at the {id} path. The id is checked before the model, so when
        /// both are null the id message is the one raised. The body is serialized as for Post, and
        /// If-Match is optional.
        /// </summary>
        public ApiResponse<Object> PutStudentDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentDisciplineIncidentAssociation; // byte array
            }
            // If-Match is added after the body is prepared. It is omitted only when ifMatch is
            // null; an empty string is still sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // As with Post and Delete, only status and headers are returned; the body of a PUT
            // response is not deserialized.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task so any exception it holds is rethrown here; no result is
        /// returned.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async twin of the synchronous delete. Because the method is async, the null-id
        /// ApiException is stored in the returned Task instead of being thrown at the call site,
        /// and it surfaces when the Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The path key and optional If-Match header are built exactly as in the synchronous
            // delete, so a change to either form has to be mirrored in the other.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read when this line runs, before the await, so a token changed
                // while the request is in flight does not affect it.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Runs after CallApiAsync completes; status conversion and exception mapping match the
            // synchronous delete.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only its Data list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Builds the same path, query pairs and headers as the synchronous deletes call; only the
        /// transport differs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // For example, minChangeVersion 100 and maxChangeVersion 200 add two pairs in that
            // order. Bounds given in reverse order are not checked here and go out as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form, so the factory cannot tell
                // which form failed.
                var exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs synchronously on the response already received; only the
            // network call was awaited.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Forwards all eleven filters unchanged to the async WithHttpInfo form and returns only
        /// Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> localVarResponse = await GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, studentParticipationCodeDescriptor, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of the filtered listing. Query pairs are built in the same order and
        /// snapshotIdentifier goes to a header, so results match the synchronous call for equal
        /// arguments.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (studentParticipationCodeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentParticipationCodeDescriptor", studentParticipationCodeDescriptor)); // query parameter
            // As in the synchronous listing, id here narrows the collection through the query
            // string rather than choosing a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // A null deserialization result becomes null Data, and a mismatched type throws
            // InvalidCastException after the await.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentDisciplineIncidentAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// Awaits the single-item fetch and returns the deserialized association, which may be
        /// null.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> localVarResponse = await GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of the fetch by id. A null id faults the returned Task with ApiException 400,
        /// and no request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so duplicates with DefaultHeader throw here, inside
            // the Task, before CallApiAsync runs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast to a single model mirrors the synchronous fetch: null passes through, and a
            // wrong runtime type throws.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentDisciplineIncidentAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// Awaits the create call and returns nothing; the null-model exception surfaces at this
        /// await.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
             await PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        /// <summary>
        /// Async twin of Post. The model guard faults the Task rather than throwing synchronously,
        /// and the body is serialized before the await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // Serialization happens on the calling thread before CallApiAsync is awaited, so
            // serializer exceptions fault the Task before any request goes out.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is read from the current Configuration before the await, as in
                // every other method.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data; the response body of a POST is not read.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the replace call; exceptions from the guards or from ExceptionFactory surface at
        /// this await.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
             await PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// Async twin of Put. It checks id then model, serializes the body, and adds If-Match only
        /// when non-null before awaiting the PUT.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");
            // verify the required parameter 'studentDisciplineIncidentAssociation' is set
            if (studentDisciplineIncidentAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentDisciplineIncidentAssociation; // byte array
            }
            // Only a null ifMatch omits the header. An empty string is still added, and a key
            // already present in DefaultHeader makes Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Runs once the PUT completes; a non-null exception from the factory faults the Task
            // instead of returning.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only, with null Data, as in the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
