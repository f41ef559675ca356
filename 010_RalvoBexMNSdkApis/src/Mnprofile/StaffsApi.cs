/*
 * Wraps the staffs endpoints around the ApiClient held by a Configuration object. Each request
 * method builds its own path, query, header and body collections, sends them through CallApi or
 * CallApiAsync, and wraps the status code, headers and deserialized body in an ApiResponse. The
 * plain and void forms only unwrap the WithHttpInfo forms, and each sync and async pair builds the
 * same request. Every request starts from a copy of Configuration.DefaultHeader, then adds Accept,
 * any optional per-call headers, and a Bearer Authorization header when an access token is set.
 * When the response arrives, ExceptionFactory is consulted first, and any exception it returns is
 * thrown before the body is deserialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Threading.Tasks;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the staffs endpoints (/ralvobex/staffs). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StaffsApi : IStaffsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration where BasePath is the only property set explicitly, so
        /// default headers and access token start out as a freshly constructed Configuration holds
        /// them.
        /// </summary>
        public StaffsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's factory, which always returns null, so responses
            // are checked by the library's default factory unless a caller assigns a different one
            // later.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or no argument, falls back to the object returned by
        /// Configuration.Default. Headers added later through AddDefaultHeader then go into that
        /// object.
        /// </summary>
        public StaffsApi(Configuration configuration = null)
        {
            // The null-coalescing fallback means Configuration is non-null right after
            // construction, although the public setter can still replace it afterwards.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Returns the base URL of the RestClient inside Configuration.ApiClient rather than the
        /// BasePath property that the first constructor sets.
        /// </summary>
        public String GetBasePath()
        {
            // Goes through three property hops, so a null ApiClient, RestClient or BaseUrl throws
            // NullReferenceException here instead of returning a value.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property afresh, so assigning a new Configuration
        /// changes the headers, token and ApiClient used by every later call from this instance.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial value maps every response to null, meaning no error, and both constructors
        /// overwrite it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Request methods read this only after the HTTP call has returned. If it is null, error
        /// mapping is skipped, and every status code comes back as an ordinary ApiResponse.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has an invocation list longer than one; two combined
                // factories give a length of 2. Reading the property then throws, and because
                // request methods read it only after sending, that request has already gone out
                // when this fires.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // A single-cast delegate or null passes straight through. Callers test the result
                // for null before invoking it.
                return _exceptionFactory;
            }
            // The setter accepts any delegate, multicast ones included; the check runs on every
            // read, not at assignment.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Hands out the headers that every request copies before adding its own.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps rather than copies, so headers added later through
            // AddDefaultHeader show up in the returned view, while writes through the view throw
            // NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Changes the shared Configuration rather than this instance alone. The header reaches
        /// every later request that copies DefaultHeader, including requests from other holders of
        /// the same Configuration object.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            // Request methods copy DefaultHeader and then use Add for Accept and the optional
            // headers, so a default stored under one of those names makes such a request throw
            // ArgumentException.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list; the status code and headers are dropped, and
        /// failures reach the caller only as exceptions raised inside the WithHttpInfo call.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffDelete> DeletesStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStaffsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data, mirroring the sync wrapper above.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexStaffDelete>> DeletesStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStaffsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists deletion records as TrackedChangesRalvoBexStaffDelete items. Every argument is
        /// optional, and a null argument is left off the request instead of being sent as an empty
        /// value.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStaffDelete>> DeletesStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no braces, so pathParams stays empty for this operation.
            var path = "/ralvobex/staffs/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, so headers added below never leak back into
            // Configuration.DefaultHeader or into other requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both candidate lists contain only application/json. The chosen content type is
            // passed to CallApi even though this GET carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // A null choice from SelectHeaderAccept leaves the Accept header off instead of
            // storing a null value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query pairs are appended in code order. With offset 25 and limit 100 and everything
            // else null, only the offset and limit entries are added, in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long rather than int, so values above int.MaxValue
            // reach ParameterToKeyValuePairs without narrowing.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is sent as a header, not in the query. Only null is skipped, so
            // an empty string is still added.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // At this point headerParams holds the copied defaults, Accept, the optional headers
            // and, when AccessToken is non-empty, Authorization set to "Bearer " plus the token;
            // token abc gives "Bearer abc". Authorization is assigned through the indexer, so it
            // replaces a default of that name instead of throwing. With no token, any default
            // Authorization is left as it was.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the status enum yields its numeric code, so OK becomes 200. This number is
            // what the returned ApiResponse reports.
            int statusCode = (int)response.StatusCode;

            // Error mapping runs before deserialization, so when the factory returns an exception,
            // the failing body is never passed to Deserialize.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory tell operations apart, and the sync and
                // async twins pass the same name.
                Exception exception = ExceptionFactory("DeletesStaffs", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened into one string value per name, and ToDictionary throws
            // ArgumentException if the response repeats a header name. The body is deserialized as
            // a list of deletion records and cast to that type.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDelete>)));
        }

        /// <summary>
        /// Builds the same request as DeletesStaffsWithHttpInfo. Only the send is awaited, so
        /// header handling, query order and error mapping match the sync form.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexStaffDelete>>> DeletesStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffs/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The same per-call copy of the defaults as in the sync form, so concurrent async
            // calls never share a header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The query string is built with the same ordering and null-skipping as in the sync
            // twin.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited result is cast to IRestResponse, just as the sync path casts CallApi's
            // result, and is then handled the same way.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the sync form, so a factory cannot tell which
                // of the two made the call.
                Exception exception = ExceptionFactory("DeletesStaffs", response);
                if (exception != null) throw exception;
            }

            // Same header flattening and list deserialization as the sync form.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffDelete>)));
        }

        /// <summary>
        /// Void wrapper: the ApiResponse is discarded, so success means only that neither the null
        /// check nor the exception factory threw.
        /// </summary>
        public void DeletestaffById(string id, string ifMatch = null)
        {
            DeletestaffByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async form and discards its ApiResponse, mirroring the sync void wrapper.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestaffByIdAsync(string id, string ifMatch = null)
        {
            await DeletestaffByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one staff with DELETE on the item path. ifMatch, when given, is sent as an
        /// If-Match header.
        /// </summary>
        public ApiResponse<object> DeletestaffByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejected locally before any header or network work; the 400 in this ApiException is
            // set here and does not come from the server. An empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->DeletestaffById");

            // The braces name the pathParams key that is added below.
            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is converted with ParameterToString and stored under "id", the same name that
            // appears inside the braces of path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is omitted when null and added with Add, so a default header of that name
            // would throw ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null body; queryParams stays empty for this operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestaffById", response);
                if (exception != null) throw exception;
            }

            // There is no Deserialize call, so Data is always null and only the status code and
            // headers are returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of DeletestaffByIdWithHttpInfo, with the same null check and request shape.
        /// </summary>
        public async Task<ApiResponse<object>> DeletestaffByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // The check throws before the first await, but because the method is async, the
            // exception is stored in the returned Task and surfaces when that Task is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->DeletestaffById");

            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id and the If-Match header are set up in the same order as in the sync
            // form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The DELETE is awaited with a null body and empty query.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestaffById", response);
                if (exception != null) throw exception;
            }

            // As in the sync form, the body is ignored and Data stays null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns the staff list. Every filter is optional, and a null filter is left off the
        /// request.
        /// </summary>
        public List<RalvoBexStaff> GetStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {
            return GetStaffsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, staffUniqueId, firstName, generationCodeSuffix, id, lastSurname, middleName, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async unwrapping counterpart of GetStaffs, forwarding all twelve arguments in the same
        /// order.
        /// </summary>
        public async Task<List<RalvoBexStaff>> GetStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {
            return (await GetStaffsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, staffUniqueId, firstName, generationCodeSuffix, id, lastSurname, middleName, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the collection with paging, change-version bounds and name filters. Here id is a
        /// query filter, unlike GetStaffsById where it fills the path.
        /// </summary>
        public ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {

            // This is the same collection path that Poststaff uses, here with GET.
            var path = "/ralvobex/staffs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each non-null filter adds its pairs in code order. With only firstName and
            // lastSurname set, the query gets firstName first and then lastSurname.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // id is sent as an ordinary query filter here, not as a path segment, so pathParams
            // stays empty.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Like the other optional headers, this one is added only when non-null and uses Add
            // on the copied defaults.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the collection with the query built above and a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is GetStaffs for both the sync and
                // async forms.
                Exception exception = ExceptionFactory("GetStaffs", response);
                if (exception != null) throw exception;
            }

            // Deserialized as List<RalvoBexStaff>, after the error mapping has had its chance to
            // throw.
            return new ApiResponse<List<RalvoBexStaff>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaff>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaff>)));
        }

        /// <summary>
        /// Async twin of GetStaffsWithHttpInfo, building the same query in the same order.
        /// </summary>
        public async Task<ApiResponse<List<RalvoBexStaff>>> GetStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // As in the sync form, id goes into the query string rather than the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The collection GET is awaited, and the response is then handled exactly as in the
            // sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffs", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStaff>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaff>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaff>)));
        }

        /// <summary>
        /// Fetches a single staff by id. Only the body is returned, so the status code is not
        /// visible through this form.
        /// </summary>
        public RalvoBexStaff GetStaffsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStaffsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data.
        /// </summary>
        public async Task<RalvoBexStaff> GetStaffsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStaffsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one staff from the item path. ifNoneMatch and snapshotIdentifier become headers
        /// only when they are non-null.
        /// </summary>
        public ApiResponse<RalvoBexStaff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected locally with a client-built 400 before the path is filled in.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->GetStaffsById");

            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} segment. Unlike GetStaffs, nothing goes into the query string here.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Both optional headers use Add, so a default header with either name makes Add throw
            // ArgumentException before the request is sent.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the item path with empty query and null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives GetStaffsById as the operation name.
                Exception exception = ExceptionFactory("GetStaffsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single RalvoBexStaff rather than a list, after error mapping.
            return new ApiResponse<RalvoBexStaff>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaff)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaff)));
        }

        /// <summary>
        /// Async twin of GetStaffsByIdWithHttpInfo, with the same validation and headers.
        /// </summary>
        public async Task<ApiResponse<RalvoBexStaff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->GetStaffsById");

            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id and the two optional headers are added in the same order as in the sync
            // form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The item GET is awaited and then handled like the sync response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStaff>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaff)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaff)));
        }

        /// <summary>
        /// Returns only the key-change list, dropping the status code and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffKeyChange> KeyChangesStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStaffsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async unwrapping counterpart of KeyChangesStaffs.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexStaffKeyChange>> KeyChangesStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStaffsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Uses the same parameter handling as DeletesStaffsWithHttpInfo and differs only in the
        /// path and the element type, TrackedChangesRalvoBexStaffKeyChange.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>> KeyChangesStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so no pathParams entries are needed.
            var path = "/ralvobex/staffs/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging and version-bound pairs are appended in code order, skipping nulls.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with the built query and a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees KeyChangesStaffs for both the sync and async forms.
                Exception exception = ExceptionFactory("KeyChangesStaffs", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesStaffsWithHttpInfo.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>>> KeyChangesStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffs/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The send is awaited, and the rest matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffs", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffKeyChange>)));
        }

        /// <summary>
        /// Creates a staff. Nothing from the response is returned, so success is known only by the
        /// absence of an exception.
        /// </summary>
        public void Poststaff(RalvoBexStaff staff)
        {
            PoststaffWithHttpInfo(staff);
        }

        /// <summary>
        /// Awaits the async form and discards its result.
        /// </summary>
        public async System.Threading.Tasks.Task PoststaffAsync(RalvoBexStaff staff)
        {
            await PoststaffAsyncWithHttpInfo(staff);
        }

        /// <summary>
        /// POSTs a serialized RalvoBexStaff to the collection path.
        /// </summary>
        public ApiResponse<object> PoststaffWithHttpInfo(RalvoBexStaff staff)
        {
            // A null staff is rejected here with a locally built 400, before any serialization or
            // header work.
            if (staff == null)
                throw new ApiException(400, "Missing required parameter 'staff' when calling StaffsApi->Poststaff");

            var path = "/ralvobex/staffs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model goes through ApiClient.Serialize, and the serialized value becomes the
            // request body, sent with the content type chosen above.
            if (staff != null && staff.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staff); // http body (model) parameter
            else
                postBody = staff; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST against the collection path, with pathParams and queryParams left empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Poststaff", response);
                if (exception != null) throw exception;
            }

            // Data is null here, so only the status code and headers come back.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PoststaffWithHttpInfo, with the same null check and body handling.
        /// </summary>
        public async Task<ApiResponse<object>> PoststaffAsyncWithHttpInfo(RalvoBexStaff staff)
        {
            if (staff == null)
                throw new ApiException(400, "Missing required parameter 'staff' when calling StaffsApi->Poststaff");

            var path = "/ralvobex/staffs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The body is serialized the same way as in the sync form.
            if (staff != null && staff.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staff); // http body (model) parameter
            else
                postBody = staff; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The POST is awaited with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Poststaff", response);
                if (exception != null) throw exception;
            }

            // As in the sync form, the response body is ignored.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces a staff. Like the other void forms, it reports success only by not throwing.
        /// </summary>
        public void Putstaff(string id, RalvoBexStaff staff, string ifMatch = null)
        {
            PutstaffWithHttpInfo(id, staff, ifMatch);
        }

        /// <summary>
        /// Awaits the async form and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutstaffAsync(string id, RalvoBexStaff staff, string ifMatch = null)
        {
            await PutstaffAsyncWithHttpInfo(id, staff, ifMatch);
        }

        /// <summary>
        /// Replaces the staff at the item path with a PUT. id is checked before staff, so a call
        /// with both null reports the missing id.
        /// </summary>
        public ApiResponse<object> PutstaffWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->Putstaff");
            // The staff check runs only after id has passed, and both checks come before any
            // request building.
            if (staff == null)
                throw new ApiException(400, "Missing required parameter 'staff' when calling StaffsApi->Putstaff");

            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id and the body are separate inputs, and nothing here compares id with any
            // identifier inside staff.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (staff != null && staff.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staff); // http body (model) parameter
            else
                postBody = staff; // byte array
            // PUT accepts an optional If-Match header, added with Add only when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with the serialized body and the filled {id} segment.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives Putstaff as the operation name.
                Exception exception = ExceptionFactory("Putstaff", response);
                if (exception != null) throw exception;
            }

            // Data is null, so the response body is not read.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutstaffWithHttpInfo, with the same ordering of checks.
        /// </summary>
        public async Task<ApiResponse<object>> PutstaffAsyncWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffsApi->Putstaff");
            // Like the id check, this throws inside the async method, so the exception surfaces
            // when the returned Task is awaited.
            if (staff == null)
                throw new ApiException(400, "Missing required parameter 'staff' when calling StaffsApi->Putstaff");

            var path = "/ralvobex/staffs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id is filled in before the body is serialized, as in the sync form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (staff != null && staff.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staff); // http body (model) parameter
            else
                postBody = staff; // byte array
            // If-Match follows the body, as in the sync form, and is skipped when null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The PUT is awaited with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putstaff", response);
                if (exception != null) throw exception;
            }

            // Only the status code and headers are returned, and Data stays null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
