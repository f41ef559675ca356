/*
 * Wraps the HTTP endpoints under /ralvobex/residencyStatusDescriptors in synchronous and
 * asynchronous C# methods: delete by id, list, get by id, partitions, the deletes and key-change
 * feeds, create and update. Each operation has a thin wrapper that returns only the payload, or
 * nothing, and a WithHttpInfo method that builds and sends the request, so callers choose between
 * bare data and data plus status code and headers. The request builders read Configuration at call
 * time for default headers, the access token and the ApiClient, which picks content types, formats
 * parameters, sends the request and deserializes the body. After every response the
 * ExceptionFactory is consulted, and only a null result from it lets the method return an
 * ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class ResidencyStatusDescriptorsApi :  IResidencyStatusDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Holds the default headers, access token, base path and ApiClient that every request
        /// reads. It is public and settable, and no method caches anything from it, so replacing
        /// it, or changing its token, affects every later call through this instance.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Synchronous convenience wrapper that drops the ApiResponse. Failures reach the caller
        /// only as exceptions from the WithHttpInfo method: the local 400 ApiException for a null
        /// id, or whatever ExceptionFactory returns for the response.
        /// </summary>
        public void DeleteResidencyStatusDescriptorById(string id, string ifMatch = null) { DeleteResidencyStatusDescriptorByIdWithHttpInfo(id, ifMatch); }
        /// <summary>
        /// Creation wrapper. The status code and response headers are discarded here, so a caller
        /// that needs them must call PostResidencyStatusDescriptorWithHttpInfo directly.
        /// </summary>
        public void PostResidencyStatusDescriptor(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor) { PostResidencyStatusDescriptorWithHttpInfo(residencyStatusDescriptor); }
        /// <summary>
        /// Update wrapper. ifMatch is forwarded as given and becomes an If-Match header only when
        /// it is non-null.
        /// </summary>
        public void PutResidencyStatusDescriptor(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null) { PutResidencyStatusDescriptorWithHttpInfo(id, residencyStatusDescriptor, ifMatch); }
        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda maps every response to null, but
        /// both constructors overwrite it with Configuration.DefaultExceptionFactory, so that
        /// lambda only holds until construction finishes.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration from the given base path instead of taking
        /// Configuration.Default. Headers or a token set on the default configuration therefore do
        /// not apply to this instance.
        /// </summary>
        public ResidencyStatusDescriptorsApi(String basePath)
        {
            Configuration = new Configuration { BasePath = basePath };
            // Runs after Configuration is assigned, so errors are mapped by the same configuration
            // object that the requests use.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument or null, falls back to Configuration.Default. Otherwise it keeps the
        /// caller's instance by reference, so later changes the caller makes to that object are
        /// seen by this API.
        /// </summary>
        public ResidencyStatusDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                Configuration = configuration;

            // Must stay after the assignment above, because it reads DefaultExceptionFactory from
            // whichever configuration was chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reports the BaseUrl held by the ApiClient's RestClient rather than reading a BasePath
        /// property, so it shows whatever URL that client currently holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Maps a response to an exception or to null. Every request method passes it the operation
        /// name and the raw response and throws any non-null result. Setting it to null turns the
        /// check off, and error statuses then come back as ordinary ApiResponse values.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate yields only its last target's result, so the
                // getter throws instead of returning a combined delegate. The check runs on every
                // read, including the two reads each request makes.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter stores any delegate without checking it. A combined delegate is rejected
            // only later, when a request reads the property and gets an InvalidOperationException.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// Returns a ReadOnlyDictionary wrapped around Configuration.DefaultHeader, not a copy.
        /// Entries added to the configuration later show through the returned view, but the caller
        /// cannot modify them through it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        /// <summary>
        /// Sends DELETE to the item path and returns the status code and headers with null Data,
        /// since the body is never deserialized. Its steps are the same in every builder here:
        /// check required arguments, fill the parameter collections, choose headers, attach the
        /// bearer token, call ApiClient, consult ExceptionFactory and wrap the response.
        /// </summary>
        public ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // A null id is rejected locally with an ApiException carrying 400, before any header
            // is built or any request is sent. An empty string passes this check and goes into the
            // path as it is.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->DeleteResidencyStatusDescriptorById");

            // The {id} placeholder matches the "id" key added to pathParams below, so the two
            // names must stay equal.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            // Collections with nothing to send are still created empty, because CallApi takes
            // every one of them as a positional argument.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A new dictionary filled with the entries of Configuration.DefaultHeader. Headers
            // added for this request therefore never leak into the configuration or into other
            // calls.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for delete. Only the post and put builders assign a body.
            Object postBody = null;

            // Only application/json is offered. SelectHeaderContentType picks the Content-Type
            // passed to CallApi from this list, even though this request has no body.
            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Dictionary.Add throws if the key already exists. The copied default headers must
            // therefore not already contain Accept, or this line fails before the request is sent.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // When the client selects no Accept value, the header is left out instead of being
            // sent empty.
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // ParameterToString applies the client's formatting to the value. For id "abc",
                // pathParams becomes {"id": "abc"}, paired with the {id} placeholder in path_.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // If-Match is sent only when the caller supplies it, which makes the delete
                // conditional on that entity tag under HTTP rules. With null, the delete is
                // unconditional.
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization header copied from the defaults. With
                // token "t1" the value is "Bearer t1". A null or empty token leaves whatever
                // DefaultHeader held, which may be nothing.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The HttpStatusCode enum is cast to its number, so NotFound becomes 404. The number
            // is kept for the returned ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Reading the property runs its multicast check here and again on the next line. When
            // the factory is null, no status code is ever turned into an exception.
            if (ExceptionFactory != null)
            {
                // The name passed is that of the convenience method, not of this WithHttpInfo
                // method, so one factory can tell operations apart by it.
                Exception exception = ExceptionFactory("DeleteResidencyStatusDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Response headers become a map from name to string. ToDictionary throws if two
            // headers share a name. Data is null because delete responses are not deserialized.
            return new ApiResponse<Object>(localVarStatusCode,
                    localVarResponse.Headers
                        .ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
    }

        /// <summary>
        /// Awaits the WithHttpInfo variant and discards its result, so the caller sees only
        /// completion or an exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync (string id, string ifMatch = null)
        {
            await DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Builds the same request as the synchronous delete and differs only in awaiting
        /// CallApiAsync. The two must change together for the sync and async APIs to behave alike.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // In an async method this exception is stored on the returned task rather than thrown
            // at the call site. It surfaces when the task is awaited, and still before any request
            // is sent.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->DeleteResidencyStatusDescriptorById");

            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied from the defaults for each call, so concurrent async requests never share or
            // mutate one header dictionary.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // As in the synchronous path, Add fails if the default headers already hold Accept.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Formats the id with the client's ParameterToString before it fills the {id}
                // placeholder.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }

            // header parameter
            if (ifMatch != null)
            {
                // Sent only when ifMatch is non-null; otherwise the async delete is unconditional.
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any Authorization header copied from the defaults, but only when a
                // non-empty token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The numeric status is captured before the factory check, so it is available for the
            // ApiResponse when no exception is raised.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete, so a factory cannot tell
                // sync calls from async ones.
                Exception exception = ExceptionFactory("DeleteResidencyStatusDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Headers are flattened the same way as in the synchronous version, with Data left
            // null.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns only the deserialized list of tracked delete records. A null Data from the
        /// WithHttpInfo call is passed through unchanged.
        /// </summary>
        public List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> localVarResponse = DeletesResidencyStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Issues GET on the deletes feed with optional paging and change-version filters. No
        /// argument is required, so there is no client-side 400 check before the request is built.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> > DeletesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A Content-Type is still chosen for this bodiless GET, because CallApi takes it as an
            // argument.
            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if the default headers already contain Accept, just as in the other
            // builders.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Each filter is appended only when it is non-null, so an offset of 0 or a totalCount
            // of false is still sent. For offset 0 and limit 25, two entries are added in this
            // fixed order; untouched arguments add nothing.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are forwarded as given. Nothing here checks
            // that the minimum does not exceed the maximum.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent whenever it is non-null, including false; only null leaves it out
            // of the query.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as a Use-Snapshot header formatted by ParameterToString, not as
            // a query parameter, and is added only when non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any Authorization header taken from the defaults.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Cast to int so the ApiResponse carries the plain number, such as 200.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "DeletesResidencyStatusDescriptors" identifies this feed to the
                // factory.
                Exception exception = ExceptionFactory("DeletesResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data comes from ApiClient.Deserialize cast to the list type. A null result passes
            // through the cast, while an object of any other type makes it throw
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers
                        .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)));
    }

        /// <summary>
        /// Async wrapper that awaits the WithHttpInfo variant and returns just its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> localVarResponse = await DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the deletes request. Only the awaited CallApiAsync differs, so any
        /// change to parameters or headers must be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is selected from the same single-entry list as in every other
            // builder.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Same conditional filters in the same order as the synchronous version; null means
            // the parameter is left out, while 0 and false are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes in the headers and is omitted when useSnapshot is null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set only for a non-empty token and replaces any default
                // one.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports the same operation name as the synchronous deletes call.
                Exception exception = ExceptionFactory("DeletesResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the body into the list of tracked delete records and casts it to that
            // type.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)));
        }

        /// <summary>
        /// Returns only the page of descriptors matching the filters. Every argument is optional,
        /// and with none set the request carries no query parameters.
        /// </summary>
        public List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<List<RalvoBexResidencyStatusDescriptor>> localVarResponse = GetResidencyStatusDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Lists descriptors with GET on the collection path. It accepts both offset/limit and
        /// pageToken/pageSize paging plus property filters, and forwards them all without checking
        /// how they combine.
        /// </summary>
        public ApiResponse< List<RalvoBexResidencyStatusDescriptor> > GetResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // As in the other GET builders, a Content-Type is chosen although no body is sent.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Query entries are appended in the order of these lines, one call per non-null
            // argument. With offset 10, limit 5 and codeValue "X", exactly three entries are
            // added, in that order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is added whenever it is non-null, so an empty string is still sent as a
            // parameter.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates are formatted by ParameterToKeyValuePairs. This method does not convert
            // DateTime values to any time zone first.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id methods where it fills
            // the path.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The parameter is spelled _namespace because namespace is a C# keyword, but the query
            // key sent is namespace.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header here too, set only when useSnapshot has a value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes "GetResidencyStatusDescriptors" so the factory can tell the listing apart
                // from the by-id fetch.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of descriptors, and a null result passes
            // through the cast unchanged.
            return new ApiResponse<List<RalvoBexResidencyStatusDescriptor>>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexResidencyStatusDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexResidencyStatusDescriptor>)));
    }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and returns only the list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<List<RalvoBexResidencyStatusDescriptor>> localVarResponse = await GetResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the listing request, with identical query building; only the
        /// awaited CallApiAsync differs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // The Content-Type comes from the fixed JSON list, as in every builder.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // These entries follow the same order and null-skipping as the synchronous listing, so
            // both produce the same query for the same arguments.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime filters are passed to ParameterToKeyValuePairs unchanged and formatted
            // there.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // A query filter on id, not a path segment.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Maps the _namespace argument to the namespace query key.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is sent as a header only when useSnapshot is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is added only when a token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous listing.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes to a list of descriptors, exactly as the synchronous method does.
            return new ApiResponse<List<RalvoBexResidencyStatusDescriptor>>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexResidencyStatusDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexResidencyStatusDescriptor>)));
        }

        /// <summary>
        /// Returns only the descriptor. Callers that need the status code, for example to spot a
        /// not-modified answer to If-None-Match, must use the WithHttpInfo variant.
        /// </summary>
        public RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse<RalvoBexResidencyStatusDescriptor> localVarResponse = GetResidencyStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the item path. The id fills the path, while If-None-Match and Use-Snapshot are
        /// optional headers.
        /// </summary>
        public ApiResponse< RalvoBexResidencyStatusDescriptor > GetResidencyStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // A null id is refused with a local 400 ApiException, and no request is made.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->GetResidencyStatusDescriptorsById");

            // The {id} placeholder is filled from the "id" entry added to pathParams below.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // A Content-Type is chosen for this bodiless GET because CallApi expects one.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if the default headers already contain Accept.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // For id "abc", pathParams holds {"id": "abc"} after ParameterToString formatting.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // Sent only when given. When the tag matches the current representation, an HTTP
                // server may answer 304, and that status goes through ExceptionFactory like any
                // other.
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }

            // Added after If-None-Match, and only when useSnapshot is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The numeric status, for example 200 or 304, is kept for the ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets the factory treat the by-id fetch separately from the
                // listing.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized into a single descriptor rather than a list. A null result from
            // Deserialize stays null through the cast.
            return new ApiResponse<RalvoBexResidencyStatusDescriptor>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexResidencyStatusDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexResidencyStatusDescriptor)));
        }

        /// <summary>
        /// Async wrapper that returns just the descriptor from the awaited WithHttpInfo call.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse<RalvoBexResidencyStatusDescriptor> localVarResponse = await GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the by-id fetch. It differs only in awaiting CallApiAsync, so both
        /// must change together.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // The ApiException for a null id faults the returned task and appears when the caller
            // awaits it.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->GetResidencyStatusDescriptorsById");

            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is selected from the single JSON entry.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when the client selects a value.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Formats the id for the {id} placeholder.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // If-None-Match is included only when the caller passes a tag.
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }

            // Use-Snapshot is added only when useSnapshot has a value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header overwrites any default Authorization when a token exists.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports the same name as the synchronous by-id call.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body to a single descriptor.
            return new ApiResponse<RalvoBexResidencyStatusDescriptor>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexResidencyStatusDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexResidencyStatusDescriptor)));
        }

        /// <summary>
        /// Returns only the InlineResponse200 payload of the partitions request.
        /// </summary>
        public InlineResponse200 GetResidencyStatusDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<InlineResponse200> localVarResponse = GetResidencyStatusDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the partitions path. number and the listing's filters are forwarded, but there
        /// are no offset, limit, page or totalCount arguments.
        /// </summary>
        public ApiResponse< InlineResponse200 > GetResidencyStatusDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // A JSON Content-Type is picked even though the request has no body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if the default headers already carry Accept.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // number is appended first when it is non-null, so 0 is still sent.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Begin and end dates are formatted by the client. Nothing here checks that the begin
            // date precedes the end date.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The _namespace argument is sent under the query key namespace.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is sent as a header, and only when useSnapshot is set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Captures the numeric status for the ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes "GetResidencyStatusDescriptorsPartitions" as the operation name.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsPartitions", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized and cast to InlineResponse200, with null passing through.
            return new ApiResponse<InlineResponse200>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(localVarResponse, typeof(InlineResponse200)));
    }

        /// <summary>
        /// Async wrapper that awaits the partitions call and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetResidencyStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<InlineResponse200> localVarResponse = await GetResidencyStatusDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the partitions request. Only the awaited CallApiAsync differs from
        /// the synchronous version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetResidencyStatusDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is chosen from the single JSON option.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Same order and null-skipping as the synchronous partitions request.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is added as a header only when useSnapshot has a value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set when a non-empty token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports the same operation name as the synchronous partitions call.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsPartitions", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body to InlineResponse200.
            return new ApiResponse<InlineResponse200>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(localVarResponse, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Returns only the list of tracked key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> localVarResponse = KeyChangesResidencyStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the keyChanges feed. It has the same arguments and query handling as the deletes
        /// feed and differs only in path, operation name and element type.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> > KeyChangesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // A Content-Type is still selected for this bodiless GET.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if the default headers already include Accept.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Paging values are sent whenever they are non-null, so offset 0 appears in the query.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are forwarded unchecked, including a minimum above the
            // maximum.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header, included only when useSnapshot is set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Keeps the numeric status for the ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes "KeyChangesResidencyStatusDescriptors" so the factory can tell this feed
                // from the deletes feed.
                Exception exception = ExceptionFactory("KeyChangesResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of key-change records, with null passing through the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)));
    }

        /// <summary>
        /// Async wrapper that awaits the key-change request and returns only its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> localVarResponse = await KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the key-change request; only the awaited CallApiAsync differs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/residencyStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type comes from the fixed JSON list.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Same conditional query entries, in the same order, as the synchronous key-change
            // request.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header only when useSnapshot is non-null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set only when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports the same operation name as the synchronous key-change call.
                Exception exception = ExceptionFactory("KeyChangesResidencyStatusDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body to the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)));
        }

        /// <summary>
        /// POST to the collection path with the descriptor as the body. It returns the status code
        /// and headers with null Data, since the response body is not deserialized.
        /// </summary>
        public ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // A null descriptor is refused locally with a 400 ApiException, and nothing is
            // serialized or sent.
            if (residencyStatusDescriptor == null) throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PostResidencyStatusDescriptor");

            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and receives the serialized descriptor below.
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // application/json is the only Content-Type offered for the serialized body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if Accept is already among the default headers.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // body parameter
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the descriptor into its serialized form here, so
                // CallApi receives that form rather than the object itself.
                postBody = Configuration.ApiClient.Serialize(residencyStatusDescriptor);
            }
            else
            {
                postBody = residencyStatusDescriptor;
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The numeric status, such as 201 or 200, is the main outcome returned, since Data
            // stays null.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes "PostResidencyStatusDescriptor" so the factory can map creation errors.
                Exception exception = ExceptionFactory("PostResidencyStatusDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is not read into Data, so the status code and Headers are all the caller
            // receives.
            return new ApiResponse<Object>(localVarStatusCode,
                    localVarResponse.Headers
                        .ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
    }

        /// <summary>
        /// Awaits the async post and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
             await PostResidencyStatusDescriptorAsyncWithHttpInfo(residencyStatusDescriptor);

        }

        /// <summary>
        /// Asynchronous twin of the post. Only the awaited CallApiAsync differs, so argument checks
        /// and body handling must match the synchronous version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // The ApiException for a null descriptor faults the returned task rather than being
            // thrown at the call.
            if (residencyStatusDescriptor == null) throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PostResidencyStatusDescriptor");

            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Only the JSON Content-Type is offered for the body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when the client selects a value.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // body parameter
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                // Serializes the descriptor through the client before the request is sent.
                postBody = Configuration.ApiClient.Serialize(residencyStatusDescriptor);
            }
            else
            {
                postBody = residencyStatusDescriptor;
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set only when a token exists.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports the same name as the synchronous post.
                Exception exception = ExceptionFactory("PostResidencyStatusDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the status code and headers with null Data.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers
                .ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PUT to the item path with the id in the path and the descriptor in the body. Both are
        /// checked only for null, with no comparison made between them.
        /// </summary>
        public ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {
            // The arguments are checked in this order, so when both are null the error names id.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");
            // A null descriptor is refused with a local 400 ApiException before any serialization.
            if (residencyStatusDescriptor == null) throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");

            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                    "application/json"
                };
            // The serialized body is declared as JSON by this single-entry list.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
            "application/json"
        };
            // Add throws if the default headers already hold Accept.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // For id "abc", the request targets the item path with "abc" in place of {id}.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // If-Match is added only when given, making the update conditional on that entity
                // tag under HTTP rules; with null the update is unconditional.
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // body parameter
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                // The descriptor is serialized by the client before CallApi receives it.
                postBody = Configuration.ApiClient.Serialize(residencyStatusDescriptor);
            }
            else
            {
                postBody = residencyStatusDescriptor;
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status code is the main result here, because Data stays null.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes "PutResidencyStatusDescriptor" as the operation name.
                Exception exception = ExceptionFactory("PutResidencyStatusDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Headers are flattened by name, and ToDictionary throws if a name repeats.
            return new ApiResponse<Object>(localVarStatusCode,
                    localVarResponse.Headers
                        .ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
        }

        /// <summary>
        /// Awaits the async put and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {
             await PutResidencyStatusDescriptorAsyncWithHttpInfo(id, residencyStatusDescriptor, ifMatch);

        }

        /// <summary>
        /// Asynchronous twin of the put. It differs only in awaiting CallApiAsync, so both must
        /// keep the same checks and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {
            // Argument errors fault the returned task, with id checked before the body.
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");
            if (residencyStatusDescriptor == null) throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");

            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // application/json is the only Content-Type offered for the body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when a value is selected.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Formats the id for the {id} placeholder.
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            }

            // header parameter
            if (ifMatch != null)
            {
                // If-Match is added only when ifMatch is non-null.
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // body parameter
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                // Serializes the descriptor before the awaited call.
                postBody = Configuration.ApiClient.Serialize(residencyStatusDescriptor);
            }
            else
            {
                postBody = residencyStatusDescriptor;
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer header is set only for a non-empty token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous put.
                Exception exception = ExceptionFactory("PutResidencyStatusDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the status code and headers with null Data, as the synchronous put does.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers
                    .ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
