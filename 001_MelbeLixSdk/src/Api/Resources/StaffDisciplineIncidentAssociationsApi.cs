/*
 * Wraps the /ralvobex/staffDisciplineIncidentAssociations endpoints as typed C# calls, turning
 * each call into an HTTP request and each reply into a typed result. Every operation has a
 * blocking WithHttpInfo method and an awaitable AsyncWithHttpInfo twin, and both follow one
 * recipe. They check required arguments, copy the configured default headers and add Accept, path,
 * query and header values for the non-null arguments. They then attach a bearer token, send
 * through Configuration.ApiClient and let ExceptionFactory turn the reply into an exception.
 * Otherwise they wrap the status, headers and deserialized body in an ApiResponse. The shorter
 * methods without WithHttpInfo call these and hand back only Data or nothing, and the only state
 * shared across calls is the Configuration reference and the ExceptionFactory delegate, both set
 * by the constructors and read again on every request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    public partial class StaffDisciplineIncidentAssociationsApi : IStaffDisciplineIncidentAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Supplies the ApiClient, default headers and access token for every request. It is public
        /// and settable, and each method reads it when it runs, so assigning a new Configuration
        /// changes which client, headers and token later calls use.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// The starting delegate returns null for any reply, meaning no exception. Both
        /// constructors replace it with DefaultExceptionFactory before any request can run, so a
        /// maintainer changing error handling should look at that assignment rather than this
        /// initializer.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration from just the given base path instead of taking
        /// Client.Configuration.Default. Requests from this instance therefore go through whatever
        /// ApiClient that new Configuration provides.
        /// </summary>
        public StaffDisciplineIncidentAssociationsApi(String basePath)
        {
            // Only BasePath is set here. Headers and AccessToken are whatever a new Configuration
            // starts with, until the caller sets them through the Configuration property.
            Configuration = new Configuration {BasePath = basePath};

            // Assigns through the ExceptionFactory setter, replacing the null-returning initial
            // delegate, so replies are judged by DefaultExceptionFactory from the first request
            // on.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL back from the RestClient held by Configuration.ApiClient, not from a
        /// Configuration field. If ApiClient, RestClient or BaseUrl is null, the chain ends in a
        /// NullReferenceException.
        /// </summary>
        public string GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// With no argument or with null, the instance uses the object returned by
        /// Client.Configuration.Default. Otherwise it keeps a reference to the given Configuration,
        /// so later changes to that object's headers or token are seen by later requests made here.
        /// </summary>
        public StaffDisciplineIncidentAssociationsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = Client.Configuration.Default;
            else
                Configuration = configuration;

            // Installs the exception factory from the static DefaultExceptionFactory on
            // Client.Configuration, whichever configuration was chosen above.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Holds a single delegate that maps an operation name and a reply to an exception, or to
        /// null for no exception. Each request method reads the getter twice after the reply
        /// arrives: once to test for null and once to call it.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it would return
                // only the last target's result. The getter therefore rejects such delegates. For
                // example, two combined handlers give an invocation list of length 2 and the
                // getter throws InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any delegate, including a multicast one and null. A multicast
            // delegate is rejected only when the getter is next read, which in the request methods
            // happens after the HTTP call has already returned.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary. That is a view over the same
        /// dictionary, not a copy, so headers added later through Configuration show up in it,
        /// while callers cannot add or remove entries through it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader. Every request copies
        /// Configuration.DefaultHeader when it starts building headers, so a header added here
        /// reaches all later requests made with this Configuration, but not requests already past
        /// that copy.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends DELETE to the {id} path and returns only the status code and headers; Data is null
        /// because the reply body is never deserialized. A null id is rejected before any request
        /// with an ApiException carrying 400, so no HTTP traffic occurs in that case.
        /// </summary>
        public ApiResponse<Object> DeleteStaffDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->DeleteStaffDisciplineIncidentAssociationById");
    
            // The {id} placeholder in this template has the same name as the "id" key added to
            // pathParams below, which is how the argument is tied to this segment of the path.
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            // Each request builds its own parameter collections, so concurrent calls on one
            // instance do not share mutable request state, apart from what Configuration itself
            // holds.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the configured default headers, so the Accept, If-Match and
            // Authorization entries added for this call stay out of Configuration.DefaultHeader
            // and out of other requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            // formParams and fileParams stay empty for this operation and are handed to CallApi as
            // they are.
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody stays null because this DELETE carries no body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            // The content type chosen here is passed to CallApi even though no body is sent with
            // this request.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            // The Accept header is added only when SelectHeaderAccept returns a value. Because
            // Dictionary.Add is used, a default header already named Accept makes this line throw
            // ArgumentException.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text used for the path segment. At this
            // point id is non-null because of the check at the top of the method.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the DELETE conditional on the resource still matching the given
            // entity tag, as defined for HTTP conditional requests. It is sent only when supplied,
            // and Add throws ArgumentException if a default header of that name was copied in.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer rather than Add, so the bearer token replaces any Authorization
                // value copied from the default headers instead of colliding with it. For example,
                // a token abc produces the header value "Bearer abc". A null or empty AccessToken
                // leaves the headers as they are.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casting the HttpStatusCode enum gives the numeric code; for example,
            // HttpStatusCode.NoContent becomes 204. The cast also yields codes the enum has no
            // name for.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the operation name without the WithHttpInfo suffix, which
                // is the same name the async twin passes, so one factory treats both paths alike.
                // If it returns null, the reply is handed back as a normal result whatever its
                // status code.
                Exception exception = ExceptionFactory("DeleteStaffDisciplineIncidentAssociationById", response);

                if (exception != null)
                    throw exception;
            }

            // Response headers become a name-to-text dictionary. ToDictionary throws
            // ArgumentException if two headers share a name, for example two Set-Cookie headers.
            // The data argument is null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }

        /// <summary>
        /// Awaits the full method and discards its ApiResponse, so the caller learns only
        /// completion or the exception carried by the task.
        /// </summary>
        public async Task DeleteStaffDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Follows the same steps as the blocking DELETE. Because the method is async, the
        /// ApiException for a null id is stored in the returned task rather than thrown from the
        /// call itself, and it surfaces when the task is awaited.
        /// </summary>
        public async Task<ApiResponse<Object>> DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->DeleteStaffDisciplineIncidentAssociationById");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied when this line runs, before the request is awaited.
            // Header changes made on Configuration while the request is in flight do not affect
            // it.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id argument goes into pathParams, which fills the {id} placeholder in the path,
            // exactly as in the blocking version.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token handling matches the blocking version: the indexer overwrites any copied
                // Authorization header, and an empty token adds nothing.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This runs in the continuation after CallApiAsync completes; the status code is read
            // from the finished reply.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the blocking DELETE, so a factory that switches
                // on the name handles both the same way.
                Exception exception = ExceptionFactory("DeleteStaffDisciplineIncidentAssociationById", response);

                if (exception != null)
                    throw exception;
            }

            // As in the blocking version, only the status and headers are returned, and Data is
            // null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }

        /// <summary>
        /// Blocking convenience call that returns just the deserialized list of
        /// TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete records. The status code
        /// and headers are discarded after the WithHttpInfo call.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete> DeletesStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>> localVarResponse = DeletesStaffDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /deletes sub-resource with GET. Every argument is optional, and a null
        /// argument is left out of the request, so a call with no arguments sends an empty query
        /// parameter list and no Use-Snapshot header.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete> > DeletesStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This path has no placeholders, so pathParams stays empty.
            var path = "/ralvobex/staffDisciplineIncidentAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body, so postBody stays null.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each supplied value becomes query pairs through ParameterToKeyValuePairs and is
            // appended in the order of these lines. For example, offset 100 and limit 25 add the
            // offset pair and then the limit pair.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are passed through unchanged. Nothing here compares them,
            // so a minChangeVersion above maxChangeVersion reaches the server as given.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool: false is still sent, and only null leaves the pair
            // out.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not a query pair, and is added with Add, so it
            // throws ArgumentException if a default header of that name was copied in.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is applied after all other headers, so it wins over any
                // Authorization entry in the copied defaults.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status code is captured before the factory runs and is later stored
            // unchanged in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory tell this GET apart from the
                // other list reads that share the same pattern.
                Exception exception = ExceptionFactory("DeletesStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // The body is deserialized as
            // List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>. The cast
            // throws InvalidCastException if Deserialize returns another type, and a null result
            // stays null in Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>)));
        }

        /// <summary>
        /// Awaits the async WithHttpInfo call and returns only its Data, so failures reach the
        /// caller as the exception carried by the awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>>  DeletesStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>> localVarResponse = await DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the /deletes GET. It builds the same headers and query pairs and
        /// differs only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>>> DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Takes its own copy of the default headers, as the blocking version does.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The query pairs are appended in the same order as in the blocking version, so both
            // paths produce the same query for the same arguments.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header here too, added only when the argument is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read from Configuration at this point, so a token changed between
                // calls applies to the next request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking version's name.
                Exception exception = ExceptionFactory("DeletesStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // Deserialization and the cast behave as in the blocking version: another type throws
            // InvalidCastException, and null stays null.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete>)));
        }
        /// <summary>
        /// Returns only the list of associations from the WithHttpInfo call. The status code and
        /// headers are discarded, and any failure surfaces as the exception ExceptionFactory
        /// produced.
        /// </summary>
        public List<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> localVarResponse = GetStaffDisciplineIncidentAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, staffUniqueId, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Lists associations at the collection path with GET. It accepts two paging styles,
        /// offset/limit and pageToken/pageSize, plus field filters. It sends whichever of them are
        /// non-null and does not check how they combine.
        /// </summary>
        public ApiResponse< List<RalvoBexStaffDisciplineIncidentAssociation> > GetStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {

            // This is the same collection path that the POST method uses; the HTTP method set in
            // the CallApi call is what distinguishes listing from creating.
            var path = "/ralvobex/staffDisciplineIncidentAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // offset and limit are sent only when supplied. No range check happens here, so zero
            // or negative values reach the server unchanged.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string and is sent only when non-null. An empty string is still
            // non-null and is therefore sent.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is sent independently of pageToken, so either one can appear without the
            // other.
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The field values from here down go into the query string. The id argument here is a
            // query value, not a path segment as it is in the by-id methods.
            if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is a long? and, like the other nullable numbers, is left out entirely when
            // null.
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is the only header-borne argument of this call.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the ApiResponse even when the factory decides not to
            // throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory names the list read at the collection
                // path.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // The body is deserialized as List<RalvoBexStaffDisciplineIncidentAssociation>, and a
            // null result leaves Data null.
            return new ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffDisciplineIncidentAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// Awaits the async list call and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>>  GetStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> localVarResponse = await GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, staffUniqueId, id, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the collection GET. It takes the same twelve optional arguments and
        /// builds an identical request before awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The query pairs are appended in the same order as in the blocking list call.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            // id is a query filter here as well, not a path segment.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the blocking list call, so a factory treats the two
                // alike.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // The same deserialization into a list of associations as the blocking version.
            return new ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffDisciplineIncidentAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffDisciplineIncidentAssociation>)));
        }
        /// <summary>
        /// Returns only the single association from the by-id WithHttpInfo call.
        /// </summary>
        public RalvoBexStaffDisciplineIncidentAssociation GetStaffDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> localVarResponse = GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Fetches one association at the {id} path with GET. The id is required, and a null id
        /// raises a 400 ApiException before any request is made.
        /// </summary>
        public ApiResponse< RalvoBexStaffDisciplineIncidentAssociation > GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->GetStaffDisciplineIncidentAssociationsById");
    
            // The {id} placeholder is tied to the "id" key that is put into pathParams below.
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is placed into the path through pathParams, not into the query as in the list
            // call.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes the GET conditional on the resource no longer matching the given
            // entity tag, as HTTP defines it. How a not-modified reply is then treated depends on
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is sent as a header only when supplied, and Add throws if the defaults
            // already hold that name.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the by-id name, different from the
                // list read's.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociationsById", response);

                if (exception != null)
                    throw exception;
            }

            // The body is deserialized as a single RalvoBexStaffDisciplineIncidentAssociation
            // rather than a list. The cast throws InvalidCastException for any other non-null
            // type.
            return new ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffDisciplineIncidentAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// Awaits the async by-id call and returns only the association.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStaffDisciplineIncidentAssociation>  GetStaffDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> localVarResponse = await GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the by-id GET. A null id becomes a faulted task holding a 400
        /// ApiException instead of an immediate throw.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->GetStaffDisciplineIncidentAssociationsById");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} placeholder, as in the blocking version.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is added only when supplied, as in the blocking version.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking by-id call.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociationsById", response);

                if (exception != null)
                    throw exception;
            }

            // The body is deserialized as one association, as in the blocking version.
            return new ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffDisciplineIncidentAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffDisciplineIncidentAssociation)));
        }
        /// <summary>
        /// Returns only the InlineResponse200 that the partitions WithHttpInfo call deserialized.
        /// </summary>
        public InlineResponse200 GetStaffDisciplineIncidentAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetStaffDisciplineIncidentAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, incidentIdentifier, schoolId, staffUniqueId, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /partitions sub-resource with GET, using an optional number plus the same
        /// change-version and field filters as the list call. It takes no paging values and no
        /// totalCount.
        /// </summary>
        public ApiResponse< InlineResponse200 > GetStaffDisciplineIncidentAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is sent only when supplied. No range check happens here, so 0 or a negative
            // value reaches the server unchanged.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            // id is a query filter here, as in the list call.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is the header-borne argument of this call.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is called with the partitions operation name.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociationsPartitions", response);

                if (exception != null)
                    throw exception;
            }

            // The body is deserialized into InlineResponse200. A reply of another shape fails in
            // Deserialize or in this cast.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Awaits the async partitions call and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200>  GetStaffDisciplineIncidentAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetStaffDisciplineIncidentAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, incidentIdentifier, schoolId, staffUniqueId, id, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the partitions GET. It builds the same query pairs in the same
        /// order before awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStaffDisciplineIncidentAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string id = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is appended first, matching the order of the blocking version.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking partitions call.
                Exception exception = ExceptionFactory("GetStaffDisciplineIncidentAssociationsPartitions", response);

                if (exception != null)
                    throw exception;
            }

            // The same InlineResponse200 deserialization as the blocking version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }
        /// <summary>
        /// Returns only the list of
        /// TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange records from the
        /// keyChanges call.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange> KeyChangesStaffDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>> localVarResponse = KeyChangesStaffDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /keyChanges sub-resource with GET. It takes the same six optional arguments as
        /// the /deletes call and builds the request the same way, differing only in the path, the
        /// operation name and the element type of the result.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange> > KeyChangesStaffDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // offset and limit are appended only when non-null, in the same order as in the
            // /deletes call.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The Use-Snapshot header is added only when the flag is given.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the keyChanges operation name, which separates it from the
                // /deletes read with identical arguments.
                Exception exception = ExceptionFactory("KeyChangesStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // Deserializes into
            // List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>; another
            // type throws InvalidCastException in the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// Awaits the async keyChanges call and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>>  KeyChangesStaffDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>> localVarResponse = await KeyChangesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the keyChanges GET, building the same request before awaiting
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>>> KeyChangesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/staffDisciplineIncidentAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The query pairs are appended in the same order as in the blocking version.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking keyChanges call.
                Exception exception = ExceptionFactory("KeyChangesStaffDisciplineIncidentAssociations", response);

                if (exception != null)
                    throw exception;
            }

            // The same list deserialization as the blocking version.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association by POSTing it to the collection path. The model is required and
        /// is serialized into the request body. The reply body is not read, so Data is null and
        /// only the status and headers come back.
        /// </summary>
        public ApiResponse<Object> PostStaffDisciplineIncidentAssociationWithHttpInfo (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation)
        {
            // verify the required parameter 'staffDisciplineIncidentAssociation' is set
            if (staffDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffDisciplineIncidentAssociation' when calling StaffDisciplineIncidentAssociationsApi->PostStaffDisciplineIncidentAssociation");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody is filled from the model below, since POST is the first call here that
            // sends a body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is known to be non-null after the check at the top, so the serialize
            // branch is the one taken for a model argument.
            if (staffDisciplineIncidentAssociation != null && staffDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize produces the body that CallApi sends, and its format goes
                // with the content type chosen above.
                postBody = Configuration.ApiClient.Serialize(staffDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the POST operation name, so it can judge creation replies apart
                // from reads of the same path.
                Exception exception = ExceptionFactory("PostStaffDisciplineIncidentAssociation", response);

                if (exception != null)
                    throw exception;
            }

            // Data is null; any details the server returns about the created item are available
            // only through the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }

        /// <summary>
        /// Awaits the async POST and discards its ApiResponse, so the caller learns only completion
        /// or the exception in the task.
        /// </summary>
        public async Task PostStaffDisciplineIncidentAssociationAsync (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation)
        {
             await PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo(staffDisciplineIncidentAssociation);
        }

        /// <summary>
        /// Async counterpart of the POST. A null model becomes a faulted task holding a 400
        /// ApiException rather than an immediate throw.
        /// </summary>
        public async Task<ApiResponse<Object>> PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation)
        {
            // verify the required parameter 'staffDisciplineIncidentAssociation' is set
            if (staffDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffDisciplineIncidentAssociation' when calling StaffDisciplineIncidentAssociationsApi->PostStaffDisciplineIncidentAssociation");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (staffDisciplineIncidentAssociation != null && staffDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized into postBody before the awaited send, as in the
                // blocking version.
                postBody = Configuration.ApiClient.Serialize(staffDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking POST.
                Exception exception = ExceptionFactory("PostStaffDisciplineIncidentAssociation", response);

                if (exception != null)
                    throw exception;
            }

            // As in the blocking POST, only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }

        /// <summary>
        /// Replaces the association at {id} with PUT. Both id and the model are required and are
        /// checked in that order, so when both are null the ApiException message names id.
        /// </summary>
        public ApiResponse<Object> PutStaffDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->PutStaffDisciplineIncidentAssociation");

            // verify the required parameter 'staffDisciplineIncidentAssociation' is set
            if (staffDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffDisciplineIncidentAssociation' when calling StaffDisciplineIncidentAssociationsApi->PutStaffDisciplineIncidentAssociation");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the {id} placeholder, while the model travels in the body.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the PUT conditional on the stored entity tag still matching, as HTTP
            // defines it. It is sent only when supplied, and Add throws if a default header of
            // that name exists.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (staffDisciplineIncidentAssociation != null && staffDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized into the body after the path and header values are set;
                // this order does not affect the request, since all of them are handed to CallApi
                // together.
                postBody = Configuration.ApiClient.Serialize(staffDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the PUT operation name.
                Exception exception = ExceptionFactory("PutStaffDisciplineIncidentAssociation", response);

                if (exception != null)
                    throw exception;
            }

            // Data is null because the reply body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }

        /// <summary>
        /// Awaits the async PUT and discards its ApiResponse.
        /// </summary>
        public async Task PutStaffDisciplineIncidentAssociationAsync (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null)
        {
             await PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo(id, staffDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// Async counterpart of the PUT. Both required-argument checks end up in the returned task
        /// as a faulted 400 ApiException, with id checked first.
        /// </summary>
        public async Task<ApiResponse<Object>> PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffDisciplineIncidentAssociationsApi->PutStaffDisciplineIncidentAssociation");

            // verify the required parameter 'staffDisciplineIncidentAssociation' is set
            if (staffDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffDisciplineIncidentAssociation' when calling StaffDisciplineIncidentAssociationsApi->PutStaffDisciplineIncidentAssociation");
    
            var path = "/ralvobex/staffDisciplineIncidentAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} placeholder, as in the blocking PUT.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is added only when supplied, as in the blocking PUT.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (staffDisciplineIncidentAssociation != null && staffDisciplineIncidentAssociation.GetType() != typeof(byte[]))
            {
                // Serializes the model into the request body before the awaited send.
                postBody = Configuration.ApiClient.Serialize(staffDisciplineIncidentAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffDisciplineIncidentAssociation; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking PUT.
                Exception exception = ExceptionFactory("PutStaffDisciplineIncidentAssociation", response);

                if (exception != null)
                    throw exception;
            }

            // Only the status and headers are returned, and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
        }
    }
}
