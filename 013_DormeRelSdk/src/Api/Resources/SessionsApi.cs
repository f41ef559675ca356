/*
 * Exposes the REST endpoints under /ralvobex/sessions as typed C# calls: delete by id, list with
 * filters, fetch by id, a partitions query, tracked deletes, key changes, create and replace. Each
 * operation comes as a pair: a thin method that returns only the body (or nothing) and a
 * WithHttpInfo method that does the work. Every pair has a synchronous and an awaitable twin that
 * differ mainly in calling CallApi or awaiting CallApiAsync. Each WithHttpInfo method runs the
 * same steps in order: check required arguments, fill fresh path, query, header and body
 * collections, add the bearer token, send through Configuration.ApiClient, let ExceptionFactory
 * turn the response into an exception, then wrap status, headers and deserialized body in an
 * ApiResponse. The only state is Configuration and the exception factory, and both are read again
 * on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Implements ISessionsApi and IApiAccessor. Apart from Configuration and the exception factory
    /// it keeps no fields, and every operation builds its own parameter collections, so one
    /// instance can issue many requests in turn. All public operations end in one of the
    /// WithHttpInfo methods, which read this.Configuration at call time; assigning a different
    /// Configuration to a live instance therefore changes where and how later requests are sent.
    /// </summary>
    public class SessionsApi : ISessionsApi, IApiAccessor
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its initializer is a lambda that returns null for
        /// every response, which would mean no response ever raises an exception. Both constructors
        /// overwrite it with Configuration.DefaultExceptionFactory, so a constructed instance never
        /// starts with this value.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration in which only BasePath is set explicitly. ApiClient,
        /// DefaultHeader and AccessToken take whatever the Configuration initializer gives them,
        /// and the object returned by Configuration.Default is not used at all.
        /// </summary>
        public SessionsApi(String basePath)
        {
            // GetBasePath later reads the address from ApiClient.RestClient.BaseUrl, not from this
            // BasePath property, so the two values match only if Configuration hands BasePath on
            // to its client.
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            // Assigned through the property setter, which stores the delegate without inspecting
            // it; the multicast check runs only when an operation reads the property.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to Configuration.Default. Any other value is
        /// stored as given and used by every later call on this instance.
        /// </summary>
        public SessionsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            // Placed after the if/else so that both branches end with the same exception factory,
            // whichever Configuration was chosen.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base address the underlying RestSharp client holds, through ToString on its
        /// BaseUrl. It does not look at Configuration.BasePath, so it shows the address the client
        /// will use rather than the one the caller typed.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Supplies the ApiClient, default headers and access token that every operation reads.
        /// Each call reads it again at every step rather than capturing it once, so a replacement
        /// takes effect from the next read.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Maps an operation name and the raw response to an exception to throw, or to null to
        /// accept the response. Setting it to null turns the check off completely, because every
        /// operation tests the property for null before invoking it.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with += or Delegate.Combine has more than one entry in
                // GetInvocationList, and invoking it keeps only the last target's return value.
                // The getter therefore rejects such a delegate with InvalidOperationException
                // rather than silently losing the other targets' exceptions. Example: two combined
                // handlers give a Length of 2, and every operation that reads the property then
                // throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, including null or a multicast delegate; a multicast
            // value is rejected only later, when an operation reads it back through the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Discards the ApiResponse, so the status code and headers are lost. Failure shows up only
        /// as an exception, from the null-id check or from ExceptionFactory.
        /// </summary>
        public void DeleteSessionById (string id, string ifMatch = null)
        {
             DeleteSessionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/sessions/{id}. A null id is rejected locally with
        /// ApiException(400) before any request is built; that 400 is produced here and nothing
        /// reaches the server. An empty string is not null and passes this check. ifMatch, when
        /// given, becomes an If-Match header, which under standard HTTP conditional-request rules
        /// lets the server refuse the delete if the resource no longer carries that entity tag.
        /// </summary>
        public ApiResponse<Object> DeleteSessionByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeleteSessionById");

            // The {id} placeholder has the same name as the "id" key added to pathParams below;
            // that shared name is how the template and its value are paired when both are handed
            // to CallApi.
            var path = "/ralvobex/sessions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of Configuration.DefaultHeader made by the Dictionary copy
            // constructor, so headers added for this request never change the configured defaults.
            // Later headers are added with Add, which throws ArgumentException if the copied
            // defaults already hold the same key, for example Accept or If-Match. Authorization is
            // the only one set through the indexer, so it overwrites instead.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for DELETE; only the create and replace operations put a body here.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Even a DELETE without a body hands a content type to CallApi. The only candidate
            // offered is JSON, and the choice among candidates is left to SelectHeaderContentType.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // An Accept header is added only when SelectHeaderAccept returns a value. A null
            // return leaves the request without an Accept header from this code, though
            // DefaultHeader may still supply one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always true here because of the null check at the top. The value goes through
            // ParameterToString before being stored for the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional concurrency guard. When ifMatch is null the header is left out entirely, so
            // from the client's side the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer rather than Add, so a token in Configuration.AccessToken
                // replaces any Authorization entry copied from DefaultHeader instead of throwing.
                // Example: AccessToken "abc" gives the header value "Bearer abc". A null or empty
                // token adds nothing here, and any Authorization entry from DefaultHeader stays as
                // it was.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // HttpStatusCode is an enum whose underlying values are the numeric HTTP codes, so
            // NoContent becomes 204 and NotFound becomes 404.
            int statusCode = (int)response.StatusCode;
            // With a null factory even 404 or 500 responses return normally, and the caller has to
            // inspect StatusCode on the ApiResponse to tell them apart from success.
            if (ExceptionFactory != null)
            {
                // The first argument is the operation name, not the URL, so a custom factory can
                // treat operations differently. The async twin passes the same name, so one
                // factory serves both paths.
                var exception = ExceptionFactory("DeleteSessionById", response);
                if (exception != null) throw exception;
            }

            // Data is null because this operation declares no response model. ToDictionary needs
            // distinct keys, so a response that carries the same header name twice makes it throw
            // ArgumentException.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the tracked-deletes endpoint; the status code
        /// and headers that DeletesSessionsWithHttpInfo collects are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexSessionDelete> DeletesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> localVarResponse = DeletesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET /ralvobex/sessions/deletes with optional paging (offset, limit) and a change-version
        /// window (minChangeVersion, maxChangeVersion). No argument is required, and a call with
        /// every default sends no query parameters at all.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty and is passed to CallApi
            // empty.
            var path = "/ralvobex/sessions/deletes";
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

            // Each non-null argument adds whatever pairs ParameterToKeyValuePairs returns for it
            // under its own name. Trace: offset 100 and limit 25 with the rest null add pairs for
            // offset and limit only; the three other optional values add nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount travels in the query string like the paging values, while useSnapshot on
            // the next line travels as a header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Only null is skipped, so false is sent just as true is. Leaving useSnapshot at null
            // is the only way to omit the Use-Snapshot header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at call time, so refreshing Configuration.AccessToken affects
                // the next request without rebuilding this object.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The name DeletesSessions lets a factory tell this listing of tracked deletes
                // apart from DeleteSessionById, which removes a single session.
                var exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // The object returned by Deserialize is cast to the list type at run time. An object
            // of any other type raises InvalidCastException; a null result passes through the cast
            // and becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSessionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// Returns only the list from GetSessionsWithHttpInfo. All sixteen arguments are optional
        /// and are passed on in the same order.
        /// </summary>
        public List<RalvoBexSession> GetSessions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexSession>> localVarResponse = GetSessionsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET /ralvobex/sessions. Two paging styles are accepted, offset/limit and
        /// pageToken/pageSize, and nothing here stops a caller from sending all four. The remaining
        /// arguments are filters on session fields, and each is sent only when it is non-null.
        /// </summary>
        public ApiResponse<List<RalvoBexSession>> GetSessionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {

            // The same collection path that PostSession uses; only the HTTP method passed to
            // CallApi separates listing from creation.
            var path = "/ralvobex/sessions";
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
            // pageToken is a string, so an empty string is not null and is still sent; only null
            // leaves it out.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (termDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            // Dates are handed over as DateTime?, so their text form in the URL (format, time
            // zone, whether the time part is kept) is decided by ParameterToKeyValuePairs, not
            // here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter, unlike GetSessionsById, where it is a required
            // path segment; a null id simply drops the filter.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Set after every optional header has been added. Because it uses the indexer, it
                // wins over any Authorization value from DefaultHeader no matter where it is
                // placed.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // GetSessions is the name shared with GetSessionsAsync, so one factory rule covers
                // both.
                var exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // The status code is read first, but the body is deserialized only after the factory
            // has had its chance to throw, so a response it rejects never reaches Deserialize.
            return new ApiResponse<List<RalvoBexSession>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexSession>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSession>)));
        }

        /// <summary>
        /// Returns only the session from GetSessionsByIdWithHttpInfo. If ifNoneMatch matches the
        /// current version, a server following standard HTTP may answer 304 with no body; whether
        /// that becomes an exception or null Data depends on ExceptionFactory and Deserialize.
        /// </summary>
        public RalvoBexSession GetSessionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexSession> localVarResponse = GetSessionsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET /ralvobex/sessions/{id}. id is required and checked for null before anything else is
        /// built; ifNoneMatch and useSnapshot are optional headers.
        /// </summary>
        public ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            // Same template as DeleteSessionById and PutSession; the HTTP method passed to CallApi
            // is the only thing that tells them apart.
            var path = "/ralvobex/sessions/{id}";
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

            // id cannot be null at this point, so the path segment is always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag seen earlier. Under standard HTTP rules a GET
            // with a matching tag lets the server skip sending the body again.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so if DefaultHeader already held either name, the
            // request fails with ArgumentException before anything is sent.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                var exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes to a single RalvoBexSession rather than a list, and casts the result
            // the same way as the list endpoints.
            return new ApiResponse<RalvoBexSession>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexSession) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// Returns only the InlineResponse200 body of the partitions query. Unlike GetSessions it
        /// takes no offset, limit, pageToken, pageSize or totalCount, and number comes first.
        /// </summary>
        public InlineResponse200 GetSessionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetSessionsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET /ralvobex/sessions/partitions with the same field filters as GetSessions plus
        /// number, and no paging arguments.
        /// </summary>
        public ApiResponse<InlineResponse200> GetSessionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {

            // Its own fixed path, so pathParams stays empty.
            var path = "/ralvobex/sessions/partitions";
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

            // number is the only argument not shared with GetSessions; like every other one it is
            // left out when null.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (termDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            // The snapshot choice is again a header, added only when useSnapshot has a value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                // The name GetSessionsPartitions is passed on unchanged in the async twin.
                var exception = ExceptionFactory("GetSessionsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is typed as InlineResponse200 rather than as a session list, so callers of
            // this operation receive a different model from GetSessions.
            return new ApiResponse<InlineResponse200>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Returns only the list of key-change records; status code and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> localVarResponse = KeyChangesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GET /ralvobex/sessions/keyChanges. Its parameters and the way they are assembled match
        /// DeletesSessionsWithHttpInfo exactly; only the path, the operation name and the result
        /// type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/sessions/keyChanges";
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
            // As with the other listings, useSnapshot is sent as a header, while the five other
            // optional values go in the query string.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                // KeyChangesSessions is the name the factory sees for both the synchronous and the
                // async form of this query.
                var exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of key-change records; a null result from Deserialize
            // survives the cast as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSessionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// Creates a session by sending a POST. The response body is ignored, and only an exception
        /// signals failure.
        /// </summary>
        public void PostSession (RalvoBexSession session)
        {
             PostSessionWithHttpInfo(session);
        }

        /// <summary>
        /// POST /ralvobex/sessions with the session serialized as the JSON body. A null session
        /// throws ApiException(400) locally. There are no path, query or optional header
        /// parameters.
        /// </summary>
        public ApiResponse<Object> PostSessionWithHttpInfo (RalvoBexSession session)
        {
            // verify the required parameter 'session' is set
            if (session == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PostSession");

            // The same path GetSessions reads from; Method.POST is what makes this a create.
            var path = "/ralvobex/sessions";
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

            if (session != null && session.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the model into the body, and CallApi receives this
                // serialized value rather than the RalvoBexSession object.
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            }
            else
            {
                postBody = session; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The same bearer rule as the read operations; a missing token does not stop the
                // POST from being sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PostSession is the operation name the factory sees for both forms of create.
                var exception = ExceptionFactory("PostSession", response);
                if (exception != null) throw exception;
            }

            // No response model is declared, so any body the server returns is not exposed; only
            // the status code and headers are.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the session stored under id with the given one; id and session are both
        /// required, and ifMatch is optional.
        /// </summary>
        public void PutSession (string id, RalvoBexSession session, string ifMatch = null)
        {
             PutSessionWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// PUT /ralvobex/sessions/{id}. id is checked before session, so when both are null the
        /// exception names id. When ifMatch is supplied it becomes an If-Match header, so that
        /// under standard HTTP rules the server can reject the replacement if the stored version
        /// has changed.
        /// </summary>
        public ApiResponse<Object> PutSessionWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->PutSession");
            // verify the required parameter 'session' is set
            if (session == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PutSession");

            var path = "/ralvobex/sessions/{id}";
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

            // id passed the null check above, so the placeholder is always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (session != null && session.GetType() != typeof(byte[]))
            {
                // The body is serialized from the session object, as in PostSession.
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            }
            else
            {
                postBody = session; // byte array
            }
            // The If-Match header is added after the body here, but in DeleteSessionById before
            // any body step. The order makes no difference to CallApi, because headers and body
            // are passed as separate arguments.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Applied after If-Match, and through the indexer, so it cannot clash with the Add
                // calls above.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PutSession is also the name the async replace passes on.
                var exception = ExceptionFactory("PutSession", response);
                if (exception != null) throw exception;
            }

            // Data is null again; a caller who needs the outcome reads StatusCode from the
            // returned ApiResponse.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits DeleteSessionByIdAsyncWithHttpInfo and discards its ApiResponse, so like the
        /// synchronous form it reports failure only by an exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSessionByIdAsync (string id, string ifMatch = null)
        {
             await DeleteSessionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async twin of DeleteSessionByIdWithHttpInfo. Because the method is async, the null-id
        /// ApiException is not thrown at the call site; it is stored in the returned Task and
        /// raised when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSessionByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeleteSessionById");

            // Same template and pathParams key as the synchronous delete.
            var path = "/ralvobex/sessions/{id}";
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
            // Same optional If-Match rule as the synchronous form: null leaves the header out.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The await above has no ConfigureAwait(false), so where a synchronization context
            // exists, this and the following lines run back on it.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous delete, so one factory covers both.
                var exception = ExceptionFactory("DeleteSessionById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null Data, just as the synchronous form does.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the tracked-deletes query and returns only its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> localVarResponse = await DeletesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of DeletesSessionsWithHttpInfo. Everything before the await on CallApiAsync
        /// runs synchronously, so parameter building happens on the caller's thread.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sessions/deletes";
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
            // useSnapshot again goes into a header, and false is sent just as true is.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read when this line runs, before the await, so a token changed
                // during the request does not affect it.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // DeletesSessions is the same name used by the synchronous listing.
                var exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserialization after the await is synchronous; only the HTTP exchange itself is
            // awaited.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSessionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// Awaits GetSessionsAsyncWithHttpInfo with the same sixteen optional arguments, in the
        /// same order as GetSessions.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSession>> GetSessionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexSession>> localVarResponse = await GetSessionsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of GetSessionsWithHttpInfo. The query assembly is the same, so a change to
        /// one filter list needs the same change in the other.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {

            // Collection path again; only the method argument separates listing from creation.
            var path = "/ralvobex/sessions";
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
            // pageToken and pageSize are added next to offset and limit when the caller sets both
            // paging styles; this code does not choose between them.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (termDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            // beginDate and endDate are formatted by ParameterToKeyValuePairs, so the async and
            // synchronous listings produce the same date text.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is a query filter, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                // The factory runs before Deserialize, so a rejected response is never
                // deserialized.
                var exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // The result is cast to List<RalvoBexSession>; a null result from Deserialize becomes
            // null Data.
            return new ApiResponse<List<RalvoBexSession>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexSession>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSession>)));
        }

        /// <summary>
        /// Awaits the fetch and returns only the session.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSession> GetSessionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexSession> localVarResponse = await GetSessionsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of GetSessionsByIdWithHttpInfo. A null id faults the returned Task with
        /// ApiException(400) instead of throwing during the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            // Same template as the synchronous fetch.
            var path = "/ralvobex/sessions/{id}";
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
            // If-None-Match is added only when ifNoneMatch is set; without it the server has no
            // entity tag to compare.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A DefaultHeader entry named Use-Snapshot would make this Add throw, as in the
            // synchronous form.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                // GetSessionsById is the shared name for both forms of the fetch.
                var exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // A single model is deserialized, as in the synchronous fetch.
            return new ApiResponse<RalvoBexSession>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (RalvoBexSession) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// Awaits the partitions query and returns only its InlineResponse200 body.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetSessionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetSessionsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of GetSessionsPartitionsWithHttpInfo, with the same filter list and no paging
        /// arguments.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSessionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null)
        {

            // Its own fixed path, so no path parameters are set.
            var path = "/ralvobex/sessions/partitions";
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

            // number is dropped when null, exactly as in the synchronous form.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (termDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same bearer rule, read before the await.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // GetSessionsPartitions is the same name the synchronous call passes.
                var exception = ExceptionFactory("GetSessionsPartitions", response);
                if (exception != null) throw exception;
            }

            // Cast to InlineResponse200 after the factory check.
            return new ApiResponse<InlineResponse200>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Awaits the key-changes query and returns only its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> localVarResponse = await KeyChangesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of KeyChangesSessionsWithHttpInfo; its parameters match
        /// DeletesSessionsAsyncWithHttpInfo apart from path, name and result type.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path, so pathParams stays empty.
            var path = "/ralvobex/sessions/keyChanges";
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
            // As in the other listings, the snapshot flag is a header rather than a query value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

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
                // KeyChangesSessions is passed to the factory from both forms.
                var exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserializes into the key-change list after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<TrackedChangesRalvoBexSessionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// Awaits the create and discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostSessionAsync (RalvoBexSession session)
        {
             await PostSessionAsyncWithHttpInfo(session);
        }

        /// <summary>
        /// Async twin of PostSessionWithHttpInfo. A null session faults the returned Task with
        /// ApiException(400), and no request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSessionAsyncWithHttpInfo (RalvoBexSession session)
        {
            // verify the required parameter 'session' is set
            if (session == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PostSession");

            // Collection path; Method.POST passed to CallApiAsync makes this a create.
            var path = "/ralvobex/sessions";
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

            if (session != null && session.GetType() != typeof(byte[]))
            {
                // The body is the serialized session, produced before the await, so changes the
                // caller makes to the object after this point do not reach the request.
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            }
            else
            {
                postBody = session; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same bearer rule; the token in force at this line is the one sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PostSession is the same name used by the synchronous create.
                var exception = ExceptionFactory("PostSession", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; any response body is not exposed.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the replace and discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutSessionAsync (string id, RalvoBexSession session, string ifMatch = null)
        {
             await PutSessionAsyncWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// Async twin of PutSessionWithHttpInfo. id is checked before session, and either failure
        /// faults the returned Task with ApiException(400) rather than throwing at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSessionAsyncWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SessionsApi->PutSession");
            // verify the required parameter 'session' is set
            if (session == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PutSession");

            // Same template as the fetch and delete; the PUT method is what makes this a replace.
            var path = "/ralvobex/sessions/{id}";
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

            // id is non-null here, so the path segment is always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (session != null && session.GetType() != typeof(byte[]))
            {
                // Serialized before the await, as in the async create.
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            }
            else
            {
                postBody = session; // byte array
            }
            // If-Match is added only when ifMatch is supplied; without it the replace carries no
            // version condition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer lets the token override any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PutSession is the name the factory sees for both forms of replace.
                var exception = ExceptionFactory("PutSession", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
