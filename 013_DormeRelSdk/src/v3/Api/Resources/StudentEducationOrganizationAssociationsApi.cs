/*
 * Wraps the HTTP operations for student education organization association records under one
 * resource path: list, fetch by id, create, update, delete, and a listing of deleted records, each
 * in blocking and Task-returning form. Every operation follows one route. The plain method calls
 * its WithHttpInfo twin, which checks required arguments and builds path, query and header
 * collections. It then adds a bearer token from Configuration and hands everything to
 * Configuration.ApiClient. Finally ExceptionFactory decides whether the response becomes an
 * exception. The only state shared across calls is the Configuration object and the exception
 * factory delegate, both read again on every request. Both constructors set these two members, so
 * no further setup call is needed before the first request.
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
    /// Each blocking operation near the top has an Async counterpart further down. The counterpart
    /// repeats the same argument checks, headers, path and operation name, and differs only in
    /// awaiting CallApiAsync instead of calling CallApi.
    /// </summary>
    public class StudentEducationOrganizationAssociationsApi : IStudentEducationOrganizationAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// The initial value is a delegate that returns null for any operation name and response,
        /// which would let every response through. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before any request can run.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration with only BasePath taken from the argument. Every other
        /// setting keeps whatever the Configuration initializer gives it.
        /// </summary>
        public StudentEducationOrganizationAssociationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The object that Configuration.Default returns at construction time is stored. Every
        /// request reads its headers, token and client again, so later changes to that same object
        /// show up in this API's calls.
        /// </summary>
        public StudentEducationOrganizationAssociationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            // Uses the same default factory as the string constructor, so error handling does not
            // depend on which constructor built the instance.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL back from the REST client inside Configuration.ApiClient instead of
        /// from a stored string. It throws NullReferenceException if Configuration, its ApiClient,
        /// the RestClient or BaseUrl is null.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every operation reads this property for the default headers, the client and the access
        /// token. Replacing it through the public setter therefore changes all later calls. Setting
        /// it to null makes the next request fail as soon as it touches Configuration.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// The setter accepts any delegate. The getter refuses one that combines several methods.
        /// Each operation reads this property only after its HTTP call, so such a delegate shows up
        /// as an InvalidOperationException after the request has already been sent.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList has length 1 for a single delegate. A factory built as f += g
                // has length 2 and is refused here, so exactly one factory decides each response's
                // exception.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Storing null is allowed. The operations then skip the error check entirely and
            // return an ApiResponse for any status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Discards the ApiResponse. A caller learns of failure only through an exception from the
        /// argument check, from the client call, or from ExceptionFactory.
        /// </summary>
        public void DeleteStudentEducationOrganizationAssociationById (string id, string ifMatch = null)
        {
             DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The returned ApiResponse always has null data and carries only the status code and
        /// response headers. A null id is rejected with ApiException code 400 before any network
        /// traffic.
        /// </summary>
        public ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeleteStudentEducationOrganizationAssociationById");

            // The {id} placeholder in this template pairs with the "id" key added to pathParams
            // below. The template and the map go to CallApi together, so the key must keep
            // matching the placeholder name.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary lets this request add Accept, If-Match
            // and Authorization without changing the configuration's default header collection.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for this DELETE, so CallApi receives no body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // CallApi takes a content type on every call, so one is chosen here even though this
            // DELETE carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // SelectHeaderAccept may give null. In that case this code adds no Accept entry, and
            // the request carries only whatever Accept the default headers supply, if any.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws ArgumentException if the copied default headers already hold an "Accept"
            // key. The Authorization step further down uses the indexer instead, which overwrites.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text placed into the {id} segment of the
            // path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match sends an entity tag, which under HTTP conditional request rules asks the
            // server to act only while the stored record still matches it. The header is left out
            // when ifMatch is null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization entry from the default headers, so a
                // configured AccessToken takes precedence. With a null or empty token this step is
                // skipped and any default Authorization entry stays.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Casts HttpStatusCode to its number, e.g. NoContent becomes 204. This value is used
            // only in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            // Error detection is left entirely to the factory. It gets the operation name and raw
            // response, and returns either an exception to throw or null to accept. Without a
            // factory, every status, 4xx and 5xx included, comes back as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                // The async variant passes this same string, so a factory cannot tell the blocking
                // and async calls apart by name.
                var exception = ExceptionFactory("DeleteStudentEducationOrganizationAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary keys the headers by name and raises ArgumentException if two response
            // headers share a name. Each value is reduced to its ToString form.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list and drops status and headers. Use the WithHttpInfo
        /// form to read those.
        /// </summary>
        public List<DeletedResource> DeletesStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// No argument is required. Calling with none adds no query parameters and no
        /// Snapshot-Identifier header, and the request still goes out as a plain GET on the deletes
        /// path.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // This path has no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentEducationOrganizationAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Same copy of the default headers as every other operation, so the Accept and
            // Snapshot-Identifier entries added below stay local to this request.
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
            // The accepted type list here has one entry, so whatever SelectHeaderAccept returns is
            // derived from that single JSON type.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging or version value is added only when non-null, in this fixed order. For
            // example, offset 0 and limit 100 with the rest null give query entries for offset and
            // limit only. 0 counts as a value, not as a missing one.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent. Either may be sent alone, and
            // nothing here compares them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Unlike the paging values, the snapshot identifier travels as a Snapshot-Identifier
            // header rather than in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as the other operations: added only when AccessToken has text,
                // replacing any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read before the factory runs, so the status is captured even though only a
            // successful path reaches the return.
            int statusCode = (int)response.StatusCode;
            // A factory that returns an exception stops the method here, so the list below is
            // never deserialized for that response.
            if (ExceptionFactory != null)
            {
                // This name differs from the single-record delete above by one letter ("Deletes"
                // versus "Delete…ById"), and a factory keyed on names must match it exactly.
                var exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The object Deserialize returns is cast to List<DeletedResource>. A null result
            // passes the cast and becomes Data, while an object of another type would raise
            // InvalidCastException here.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Passes all twenty-two optional arguments through positionally, in declaration order.
        /// Adding or reordering a parameter means updating this call as well.
        /// </summary>
        public List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null)
        {
             // Only Data leaves this method. Status code and headers from the ApiResponse are
             // dropped.
             ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> localVarResponse = GetStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, oldEthnicityDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Every argument is optional. Each non-null one becomes a query entry, except
        /// snapshotIdentifier, which becomes a header.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null)
        {

            // Collection path without placeholders. Here id is a query filter rather than a path
            // segment, unlike in the by-id operations.
            var path = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The new dictionary keeps Accept and Snapshot-Identifier from leaking into the shared
            // default headers.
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

            // Example: offset 0, limit 25 and studentUniqueId "S1", with the rest null, add query
            // entries in the order offset, limit, studentUniqueId and nothing else.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool. false is still sent as a value, and only null leaves
            // it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // educationOrganizationId is a nullable int, so 0 is sent like any other number.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The descriptor filters are plain strings passed through ParameterToKeyValuePairs
            // unchanged by this method. An empty string is non-null and is therefore still added.
            if (barrierToInternetAccessInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            if (oldEthnicityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "oldEthnicityDescriptor", oldEthnicityDescriptor)); // query parameter
            if (primaryLearningDeviceAccessDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Like totalCount, this flag is sent whether true or false and omitted only when null.
            if (hispanicLatinoEthnicity != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // Filters by the record's id through the query string. The by-id operations put id in
            // the path instead.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Another nullable flag with the same rule: false is a value and is sent.
            if (internetAccessInResidence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            if (loginId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // Header rather than query, matching the snapshot handling in the other read
            // operations.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // With no token configured, the request relies on whatever Authorization the
                // default headers carry, if any.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status kept for the returned ApiResponse, e.g. OK becomes 200.
            int statusCode = (int)response.StatusCode;
            // If the factory is null, the list is deserialized from any response, error statuses
            // included.
            if (ExceptionFactory != null)
            {
                // The async list method passes this same operation name to the factory.
                var exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The result of Deserialize is cast to the list type. A null result becomes null Data
            // rather than an empty list.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentEducationOrganizationAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// Single-record read that returns only the deserialized model.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Forwards id, ifNoneMatch and snapshotIdentifier unchanged, so the id check happens
             // in the WithHttpInfo method.
             ApiResponse<RalvoBexStudentEducationOrganizationAssociation> localVarResponse = GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// id is required and checked before any request. ifNoneMatch and snapshotIdentifier become
        /// headers only when supplied.
        /// </summary>
        public ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            // Same template as delete and update. The "id" entry in pathParams fills the
            // placeholder.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults here matters because up to three headers (Accept,
            // If-None-Match, Snapshot-Identifier) are added for this one request.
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
            // The Accept value comes from the client's selection over the single JSON entry listed
            // above.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is converted with ParameterToString before being paired with the {id}
            // placeholder.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag. Under HTTP conditional request rules, a server
            // may then answer 304 Not Modified instead of resending an unchanged record.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added with Add, so a default header of the same name would make this line throw
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token handling matches the other operations, and the indexer overwrites any
                // default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Captures the numeric status, which a caller can inspect through the WithHttpInfo
            // form to see conditional outcomes.
            int statusCode = (int)response.StatusCode;
            // What counts as an error for a single fetch, a missing record for example, is decided
            // entirely by the factory.
            if (ExceptionFactory != null)
            {
                // The same name is used by the async by-id fetch.
                var exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to the model type. A null result passes the cast
            // and becomes null Data.
            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentEducationOrganizationAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// Creates a record and discards the ApiResponse, so success is simply the absence of an
        /// exception.
        /// </summary>
        public void PostStudentEducationOrganizationAssociation (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
             PostStudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// The model is required. A null argument raises ApiException code 400 without contacting
        /// the server. The returned data is always null.
        /// </summary>
        public ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PostStudentEducationOrganizationAssociation");

            // Same collection path as the list read. The POST method distinguishes the two.
            var path = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // New dictionary per call, so the Accept entry and token added below stay local to
            // this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced in the branch below with the request body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON is the only listed content type, matching the serialized model sent as the
            // body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // As in the other operations, a null selection leaves Accept to the default headers.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A non-null model goes through the client's Serialize, and that result becomes the
            // request body. The else branch assigns the argument unchanged.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token added only when AccessToken has text.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Status recorded for the ApiResponse, which has no data for this operation.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The async create passes this same operation name to the factory.
                var exception = ExceptionFactory("PostStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized. Only the status code and headers are returned.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Discards the ApiResponse. Failure surfaces only as an exception.
        /// </summary>
        public void PutStudentEducationOrganizationAssociation (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
             PutStudentEducationOrganizationAssociationWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        /// <summary>
        /// Both id and the model are required and are checked in that order. With both null, the
        /// ApiException message names id.
        /// </summary>
        public ApiResponse<Object> PutStudentEducationOrganizationAssociationWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // The id in the path selects the record to replace. The serialized model is sent as
            // the body.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers receives Accept, If-Match and Authorization for
            // this call only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON content type describes the serialized model body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Selection over the single JSON entry, as in every other operation.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} placeholder with the id in string form.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same body rule as create: a non-null model is serialized, and the else branch passes
            // the argument as it is.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationAssociation; // byte array
            }
            // If-Match makes the update conditional on the record's current entity tag under HTTP
            // conditional request rules. It is omitted when ifMatch is null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization entry when a token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status stored for the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The async update uses the same operation name.
                var exception = ExceptionFactory("PutStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. Only status and headers come back.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the async delete and discards its ApiResponse. Exceptions surface when the
        /// returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentEducationOrganizationAssociationByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Because this method is async, a null id does not throw at the call site. The
        /// ApiException is stored in the returned Task and raised when it is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeleteStudentEducationOrganizationAssociationById");

            // Same template and placeholder pairing as the blocking delete.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults keeps If-Match and Authorization out of the shared header
            // collection, which matters when several async calls run at once on one Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Required by CallApiAsync's signature even though this DELETE has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null selection adds no Accept entry.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Converts the id to text for the {id} segment.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional delete header, sent only when ifMatch is non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read from Configuration when this line runs, so a token changed
                // meanwhile is picked up by calls that reach here later.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read after the awaited call completes. The cast gives the numeric HTTP status.
            int statusCode = (int)response.StatusCode;
            // As in the blocking form, a null factory means every status returns normally.
            if (ExceptionFactory != null)
            {
                // Identical to the blocking delete's name, so one factory rule covers both.
                var exception = ExceptionFactory("DeleteStudentEducationOrganizationAssociationById", response);
                if (exception != null) throw exception;
            }

            // Null data. Only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the list from the awaited ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Awaiting here propagates any exception from the WithHttpInfo task to this method's
             // caller.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Same parameters and query building as the blocking deletes listing. All arguments are
        /// optional.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/studentEducationOrganizationAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A new dictionary per call, so Accept and Snapshot-Identifier don't reach other
            // requests sharing the Configuration.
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

            // Query entries are added in this order and only for non-null values. For example,
            // only limit 50 set yields a single limit entry.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently. Nothing here checks their
            // relative order.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Snapshot identifier goes in a header, as in the blocking form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is set only when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status from the completed response.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same name as the blocking deletes listing.
                var exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to List<DeletedResource>. A null result becomes
            // null Data.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Forwards the twenty-two optional arguments positionally to the WithHttpInfo form and
        /// returns only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null)
        {
             // The argument order must match the WithHttpInfo signature exactly, since every
             // argument is passed by position.
             ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> localVarResponse = await GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, oldEthnicityDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Mirrors the blocking list query. Non-null arguments become query entries, and
        /// snapshotIdentifier becomes a header.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null)
        {

            // Collection path. id below is a query filter, not a path segment.
            var path = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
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

            // Paging values are sent only when non-null, and 0 counts as a value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Nullable bool: false is sent, only null is omitted.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // 0 is a valid value here and is included in the query.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Descriptor strings are added whenever non-null, including empty strings.
            if (barrierToInternetAccessInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            if (oldEthnicityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "oldEthnicityDescriptor", oldEthnicityDescriptor)); // query parameter
            if (primaryLearningDeviceAccessDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // Flag sent as true or false, and omitted only when null.
            if (hispanicLatinoEthnicity != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // Query filter by id, unlike the by-id path operations.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (internetAccessInResidence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            if (loginId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // Header rather than query parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token added only when AccessToken has text, replacing any default Authorization
                // value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status taken from the awaited response.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking list method.
                var exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to the list type, and null becomes null Data.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexStudentEducationOrganizationAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// Returns only the model from the awaited ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Any ApiException from the id check is raised at this await.
             ApiResponse<RalvoBexStudentEducationOrganizationAssociation> localVarResponse = await GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// The id check throws inside this async method, so the caller sees the ApiException only
        /// on await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            // Same template as the blocking by-id read.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh header dictionary for up to three request-specific entries.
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

            // Fills the {id} segment with the id as text.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional read header, sent only when ifNoneMatch is supplied.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added with Add, which throws if the copied defaults already hold this key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token set only when one is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status, e.g. NotModified becomes 304.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same name as the blocking by-id read.
                var exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to the model type. A null result becomes null
            // Data.
            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexStudentEducationOrganizationAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// Awaits the create and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentEducationOrganizationAssociationAsync (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
             await PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// A null model raises ApiException 400 inside the returned Task rather than at the call
        /// site. The returned data is always null.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PostStudentEducationOrganizationAssociation");

            // Collection path. POST distinguishes create from list.
            var path = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, keeping Accept and Authorization local to this request.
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

            // A non-null model is serialized into the body. The else branch passes the argument
            // unchanged.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationAssociation; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization set only when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status for the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking create.
                var exception = ExceptionFactory("PostStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // No data is deserialized. Only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the update and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentEducationOrganizationAssociationAsync (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
             await PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        /// <summary>
        /// Checks id before the model, so with both null the stored ApiException names id. Both
        /// exceptions surface only when the Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // The path id selects the record. The serialized model is the body.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A new header dictionary receives Accept, If-Match and Authorization for this call
            // only.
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

            // Converts the id for the {id} placeholder.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same body rule as the blocking update: a non-null model is serialized.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationAssociation; // byte array
            }
            // If-Match makes the replacement conditional and is omitted when ifMatch is null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization entry when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Numeric status from the awaited response.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same name as the blocking update, so a factory treats both alike.
                var exception = ExceptionFactory("PutStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Null data. Only status code and headers are returned.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
