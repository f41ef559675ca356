/*
 * Wraps the HTTP endpoints under /ralvobex/travelDayofWeekDescriptors as typed C# calls: a
 * filtered list, a single record by id, partitions, feeds of deletes and key changes, and create,
 * replace and delete. Each operation comes in four forms: a plain synchronous method that returns
 * only the data, a synchronous WithHttpInfo method that builds and sends the request, and async
 * versions of both, where the plain forms only unwrap the WithHttpInfo result. Every sending
 * method copies Configuration.DefaultHeader, adds Accept, optional conditional and Use-Snapshot
 * headers and a Bearer token, and hands the path, query, header and body collections to
 * Configuration.ApiClient.CallApi or CallApiAsync. The raw response then goes through
 * ExceptionFactory before any deserializing. The only state kept between calls is the
 * Configuration, which may be the shared Configuration.Default, and the ExceptionFactory delegate
 * set during construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using RestSharp;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class TravelDayofWeekDescriptorsApi : ITravelDayofWeekDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Supplies the ApiClient, default headers and access token that every request method reads
        /// at call time. Assigning a new Configuration after construction does not refresh
        /// ExceptionFactory, which keeps whatever delegate was assigned inside the constructor.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Synchronous delete that throws away the ApiResponse from
        /// DeleteTravelDayofWeekDescriptorByIdWithHttpInfo. A caller learns of failure only through
        /// exceptions from that call, such as the ApiException raised locally for a null id or
        /// whatever ExceptionFactory builds from the response.
        /// </summary>
        public void DeleteTravelDayofWeekDescriptorById(string id, string ifMatch = null) { DeleteTravelDayofWeekDescriptorByIdWithHttpInfo(id, ifMatch); }
        /// <summary>
        /// Creates a descriptor by calling PostTravelDayofWeekDescriptorWithHttpInfo and dropping
        /// its status code and headers. A null model is rejected with ApiException code 400 before
        /// anything is sent.
        /// </summary>
        public void PostTravelDayofWeekDescriptor(RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor) { PostTravelDayofWeekDescriptorWithHttpInfo(travelDayofWeekDescriptor); }
        /// <summary>
        /// Replaces the descriptor stored under id through PutTravelDayofWeekDescriptorWithHttpInfo
        /// and discards the returned status and headers. Both id and the model must be non-null,
        /// and ifMatch is forwarded unchanged as an optional If-Match header.
        /// </summary>
        public void PutTravelDayofWeekDescriptor(string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null) { PutTravelDayofWeekDescriptorWithHttpInfo(id, travelDayofWeekDescriptor, ifMatch); }
        /// <summary>
        /// Starts as a delegate that maps every response to null, meaning no exception. Both
        /// constructors overwrite it with Configuration.DefaultExceptionFactory, so this initial
        /// value is only ever seen through the property getter before a constructor body has run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration instead of using Configuration.Default, with BasePath set
        /// from the argument. Every other setting is whatever the Configuration constructor
        /// provides, so headers or a token placed on Configuration.Default are not picked up here.
        /// </summary>
        public TravelDayofWeekDescriptorsApi(string basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Runs after Configuration is assigned, so the factory is read from the configuration
            // that was just built and not from some earlier one.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument or with null, the instance uses Configuration.Default. Default headers
        /// or a token set through that shared object then apply to this instance and to every other
        /// API object built the same way.
        /// </summary>
        public TravelDayofWeekDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Taken from whichever configuration was chosen just above, so a caller-supplied
            // configuration brings its own DefaultExceptionFactory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reports the address requests will actually go to.
        /// </summary>
        public String GetBasePath()
        {
            // Reads RestClient.BaseUrl inside ApiClient rather than Configuration.BasePath, so the
            // result reflects the client the ApiClient holds even if the two values differ.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Hook called after each request with the operation name and the raw response. A non-null
        /// return value is thrown by the request method, and a null return lets the method build
        /// its ApiResponse normally.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers is refused, because each handler could
                // return its own exception and only one can be thrown. Every request method reads
                // this getter only after the HTTP call, so such a value makes each call throw
                // InvalidOperationException after the request has already reached the server.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Accepts any delegate, including null. With null, every request method skips error
            // mapping and returns an ApiResponse for any status code, including 4xx and 5xx
            // replies.
            set { _exceptionFactory = value; }
        }
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps Configuration.DefaultHeader in a ReadOnlyDictionary, which is a read-only view
            // and not a copy. Later changes to the configuration's headers show through it, while
            // callers cannot change the dictionary through the view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        /// <summary>
        /// Sends DELETE to the {id} path and returns the status code and headers, with Data always
        /// null because nothing is deserialized. Passing ifMatch adds an If-Match header, which is
        /// the only optional header this operation can send apart from Authorization.
        /// </summary>
        public ApiResponse<Object> DeleteTravelDayofWeekDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is refused locally with ApiException code 400, so no request is made. An
            // empty string passes this check and is still sent in the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->DeleteTravelDayofWeekDescriptorById");
            // The {id} placeholder corresponds to the "id" key that pathParams receives below, so
            // the two names must stay identical if either is renamed.
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a fresh dictionary keeps the Accept, If-Match and
            // Authorization entries added below out of the shared configuration. One call's
            // headers therefore never carry over into the next call or into other API objects
            // using the same Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this DELETE carries no request body.
            Object postBody = null;

            // JSON is the only content type offered. The ApiClient picks the Content-Type from
            // this list, and the choice is passed to CallApi even though this request has no body.
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Chosen by the ApiClient from the JSON-only list, and the result may be null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when a value was chosen. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an identical Accept key, so
            // that key must be left out of DefaultHeader.
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // ParameterToString turns the id into the text substituted into the path. The null
            // test is always true here because of the earlier check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is sent only when the caller gives a value. It uses Add like Accept does,
            // so a default header of the same name makes this line throw ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // The indexer overwrites any Authorization entry copied from DefaultHeader, so a
            // non-empty AccessToken always takes precedence. For example, the token abc becomes
            // the value "Bearer abc". With a null or empty token, any Authorization default is
            // sent unchanged.
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocks the calling thread until the response arrives. The result is cast to
            // IRestResponse, so any other type returned by ApiClient ends the call with
            // InvalidCastException.
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casts the HttpStatusCode enum to its number, for example 204 for a No Content reply.
            // This happens before the factory check, but the value is used only in the returned
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            // The factory check comes before the ApiResponse is built, so an error status turned
            // into an exception here never reaches the caller as an ordinary result. The operation
            // name passed in lets a single factory tell the operations apart.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteTravelDayofWeekDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened to name and text pairs. ToDictionary throws
            // ArgumentException if two headers share the same name, which would fail the call even
            // after a successful status.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
        }
        
        /// <summary>
        /// Awaits the async WithHttpInfo variant and discards its ApiResponse, so the returned Task
        /// completes only after the response has passed the ExceptionFactory check.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteTravelDayofWeekDescriptorByIdAsync(string id, string ifMatch = null)
        {
             await DeleteTravelDayofWeekDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }
        
        /// <summary>
        /// Builds the same DELETE request as the synchronous variant but awaits CallApiAsync.
        /// Because the method is async, the ApiException for a null id is stored in the returned
        /// Task and surfaces when that Task is awaited, not at the moment of the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTravelDayofWeekDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->DeleteTravelDayofWeekDescriptorById");
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            // Same path handling as the synchronous delete, with the id filled in through
            // pathParams below.
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Again a per-call copy, so concurrent async calls on one instance each change only
            // their own header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    // Same duplicate-key rule as the synchronous version: an identical Accept key
                    // already in DefaultHeader makes Add throw.
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // AccessToken is read at this point, so a token changed on the Configuration while
            // earlier calls are still in progress affects only requests built after the change.
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured after the await returns and is only copied into the
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete, so a factory cannot tell
                // the sync and async paths apart.
                Exception exception = ExceptionFactory("DeleteTravelDayofWeekDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is null as in the synchronous delete; only the status and headers reach the
            // caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
            
        }

        /// <summary>
        /// Returns only the deserialized list of
        /// TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete items, dropping status and
        /// headers. With no arguments, the request carries no query parameters at all.
        /// </summary>
        public List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete> DeletesTravelDayofWeekDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> localVarResponse = DeletesTravelDayofWeekDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /deletes path with GET. No argument is required, so there is no local
        /// validation, and any mix of paging and change-version values is forwarded as given.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> DeletesTravelDayofWeekDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/deletes";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body, so postBody stays null.
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Each query pair is added only when its argument has a value, and the pairs keep the
            // order of these lines. For example, offset 100 and limit 25 with everything else null
            // add exactly those two pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently, so either end of the
            // version range can be given alone. Neither is checked against the other here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes in the query string, while useSnapshot on the next line goes in a
            // header. A false value is still sent, because only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is added with Add, so a default header of the same name makes this line
            // throw. Both true and false are sent as text from ParameterToString.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Set with the indexer after the other headers, so it replaces any Authorization
            // default without a duplicate-key error.
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status number is kept for the ApiResponse built below.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is the operation name without the WithHttpInfo suffix, the same
                // name used by the async variant.
                Exception exception = ExceptionFactory("DeletesTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize gets the target list type and its result is cast to that type. This runs
            // only after the factory check, so a response the factory turns into an exception is
            // never parsed as a list.
            return new ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>))
            );
            
        }
        
        /// <summary>
        /// Awaits the async WithHttpInfo call and returns only its Data, so the list arrives only
        /// after the whole response has been checked and deserialized.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> DeletesTravelDayofWeekDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> localVarResponse = await DeletesTravelDayofWeekDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same query and header rules as DeletesTravelDayofWeekDescriptorsWithHttpInfo, with the
        /// request sent through CallApiAsync and awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>>> DeletesTravelDayofWeekDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/deletes";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Null arguments are skipped exactly as in the synchronous version, so both variants
            // build the same query for the same arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot again goes in a header and not the query, and its Add throws on an
            // identical default key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserializes into the same list type as the synchronous variant, after the factory
            // check.
            return new ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>))
            );
            
        }

        /// <summary>
        /// Lists descriptors from the collection path and returns only the deserialized list. Every
        /// filter is optional, and a call with no arguments sends a bare GET with only Accept and,
        /// if a token is set, Authorization.
        /// </summary>
        public List<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>> localVarResponse = GetTravelDayofWeekDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Accepts two sets of paging arguments, offset/limit and pageToken/pageSize, and forwards
        /// each one whenever it is set. Any combination of them is sent exactly as given.
        /// </summary>
        public ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // The paging values come first in the query and the filters follow in the order of
            // these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is forwarded as text and pageSize as a number, each only when non-null.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are skipped only when null, so an empty string is still sent as a
            // pair with an empty value.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are converted to text inside ParameterToKeyValuePairs, which
            // therefore decides the date format the server receives.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is an optional query filter, unlike the by-id methods that put it in the
            // path and require it, so a null id is allowed.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# argument is named _namespace because namespace is a reserved word in C#, and
            // the query key is the plain word namespace.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header for this list call as well, sent for true or false and left
            // out only for null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the operation name GetTravelDayofWeekDescriptors for both
                // the synchronous and the async variant.
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a List of RalvoBexTravelDayofWeekDescriptor only after
            // the factory has let the response through.
            return new ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTravelDayofWeekDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTravelDayofWeekDescriptor>))
            );
            
        }
        
        /// <summary>
        /// Awaits the async WithHttpInfo variant and returns just the list, after the factory check
        /// and deserializing have finished.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>> localVarResponse = await GetTravelDayofWeekDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of GetTravelDayofWeekDescriptorsWithHttpInfo with the same fifteen
        /// optional arguments, built into the same query and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>>> GetTravelDayofWeekDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Query construction matches the synchronous list call line for line, so the same
            // arguments produce the same query in the same order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Same name mapping as the synchronous version: _namespace is sent under the key
            // namespace.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same deserializing step as the synchronous list call, after the factory check.
            return new ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTravelDayofWeekDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTravelDayofWeekDescriptor>))
            );
            
        }

        /// <summary>
        /// Fetches one descriptor by id and returns only the deserialized model, dropping status
        /// and headers.
        /// </summary>
        public RalvoBexTravelDayofWeekDescriptor GetTravelDayofWeekDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTravelDayofWeekDescriptor> localVarResponse = GetTravelDayofWeekDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the {id} path. An optional If-None-Match value and the Use-Snapshot flag are sent
        /// as headers, and no query parameters are used.
        /// </summary>
        public ApiResponse<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // A null id throws ApiException code 400 before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->GetTravelDayofWeekDescriptorsById");
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // The id goes into the path, as in delete and replace, not into the query as in the
            // list call.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-None-Match is sent only when given. It uses Add, so an identical default header
            // makes this line throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // Use-Snapshot is sent as a header for true or false and left out for null.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot));
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for this fetch, shared with the async variant.
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized to a single RalvoBexTravelDayofWeekDescriptor. Any response
            // that the factory lets through, whatever its status, goes to Deserialize.
            return new ApiResponse<RalvoBexTravelDayofWeekDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTravelDayofWeekDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTravelDayofWeekDescriptor))
            );
            
        }
        
        /// <summary>
        /// Awaits the async by-id variant and returns only the model.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTravelDayofWeekDescriptor> localVarResponse = await GetTravelDayofWeekDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same request as the synchronous by-id fetch, sent with CallApiAsync. A null id ends the
        /// returned Task with ApiException code 400 rather than throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->GetTravelDayofWeekDescriptorsById");
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Path, If-None-Match and Use-Snapshot are handled exactly as in the synchronous
            // fetch.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot));
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the single model type after the factory check, matching the
            // synchronous variant.
            return new ApiResponse<RalvoBexTravelDayofWeekDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTravelDayofWeekDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTravelDayofWeekDescriptor))
            );
            
        }

        /// <summary>
        /// Calls the /partitions path and returns only the InlineResponse200 body.
        /// </summary>
        public InlineResponse200 GetTravelDayofWeekDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetTravelDayofWeekDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Takes number and the same filters as the list call, but no offset, limit, pageToken,
        /// pageSize or totalCount, so none of those can appear in this query.
        /// </summary>
        public ApiResponse<InlineResponse200> GetTravelDayofWeekDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/partitions";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // number is sent only when set and is the first query pair when present.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Filters follow number in a fixed order, and any null one is left out. For example,
            // only codeValue set gives a query with that single pair.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The key is namespace, taken from the _namespace argument.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot goes in a header here too, added only for a non-null flag.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the partitions call, shared with its async variant.
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is read as InlineResponse200 rather than a list, after the factory check.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200))
            );
            
        }
        
        /// <summary>
        /// Awaits the async partitions call and returns only its body.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetTravelDayofWeekDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetTravelDayofWeekDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of GetTravelDayofWeekDescriptorsPartitionsWithHttpInfo, with the same
        /// arguments and query.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTravelDayofWeekDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/partitions";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Query pairs are built in the same order as in the synchronous partitions call.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDayofWeekDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same InlineResponse200 deserializing as the synchronous version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200))
            );
            
        }

        /// <summary>
        /// Returns only the list of TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange items
        /// from the /keyChanges path.
        /// </summary>
        public List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange> KeyChangesTravelDayofWeekDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> localVarResponse = KeyChangesTravelDayofWeekDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Takes the same six optional arguments as the deletes feed and builds its query and
        /// headers the same way, but reads /keyChanges and deserializes a different item type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> KeyChangesTravelDayofWeekDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/keyChanges";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Only non-null arguments become query pairs, kept in the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is again a header, added with Add.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for the key-changes call, shared with the async variant.
                Exception exception = ExceptionFactory("KeyChangesTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change items only after the factory check has passed.
            return new ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>))
            );
            
        }
        
        /// <summary>
        /// Awaits the async key-changes call and returns only its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> KeyChangesTravelDayofWeekDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> localVarResponse = await KeyChangesTravelDayofWeekDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async counterpart of the key-changes call with the same query and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>>> KeyChangesTravelDayofWeekDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/travelDayofWeekDescriptors/keyChanges";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Query construction matches the synchronous key-changes call, so equal arguments give
            // an equal query.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTravelDayofWeekDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same list deserializing as the synchronous key-changes call.
            return new ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>))
            );
            
        }

        /// <summary>
        /// POSTs the serialized model to the collection path. Only status and headers are returned,
        /// with Data null, so any response body is not read into a model.
        /// </summary>
        public ApiResponse<Object> PostTravelDayofWeekDescriptorWithHttpInfo(RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor)
        {
            // verify the required parameter 'travelDayofWeekDescriptor' is set
            if (travelDayofWeekDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDayofWeekDescriptor' when calling TravelDayofWeekDescriptorsApi->PostTravelDayofWeekDescriptor");
            // Create uses the bare collection path, with no {id}, so pathParams stays empty.
            var path_ = "/ralvobex/travelDayofWeekDescriptors";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // ApiClient.Serialize turns the model into the body that CallApi sends, with the JSON
            // content type chosen earlier.
            if (travelDayofWeekDescriptor != null && travelDayofWeekDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(travelDayofWeekDescriptor); // http body (model) parameter
            else
                postBody = travelDayofWeekDescriptor; // byte array
            // Authorization is set after the body is prepared, and the order of these steps does
            // not affect the request.
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept so the caller of the WithHttpInfo form can inspect it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for create, shared with the async variant.
                Exception exception = ExceptionFactory("PostTravelDayofWeekDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data stays null: only the status code and headers of the create response reach the
            // caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
            
        }
        
        /// <summary>
        /// Awaits the async create and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostTravelDayofWeekDescriptorAsync(RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor)
        {
             await PostTravelDayofWeekDescriptorAsyncWithHttpInfo(travelDayofWeekDescriptor);
        }
        
        /// <summary>
        /// Async create. A null model ends the returned Task with ApiException code 400, and
        /// nothing is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostTravelDayofWeekDescriptorAsyncWithHttpInfo(RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor)
        {
            // verify the required parameter 'travelDayofWeekDescriptor' is set
            if (travelDayofWeekDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDayofWeekDescriptor' when calling TravelDayofWeekDescriptorsApi->PostTravelDayofWeekDescriptor");
            var path_ = "/ralvobex/travelDayofWeekDescriptors";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // The model is serialized the same way as in the synchronous create.
            if (travelDayofWeekDescriptor != null && travelDayofWeekDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(travelDayofWeekDescriptor); // http body (model) parameter
            else
                postBody = travelDayofWeekDescriptor; // byte array
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTravelDayofWeekDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, as the synchronous create does.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
            
        }

        /// <summary>
        /// PUTs the serialized model to the {id} path with an optional If-Match header. Data in the
        /// result is always null.
        /// </summary>
        public ApiResponse<Object> PutTravelDayofWeekDescriptorWithHttpInfo(string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->PutTravelDayofWeekDescriptor");
            // verify the required parameter 'travelDayofWeekDescriptor' is set
            if (travelDayofWeekDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDayofWeekDescriptor' when calling TravelDayofWeekDescriptorsApi->PutTravelDayofWeekDescriptor");
            // The id in the path selects the record to replace. The shown code does not compare it
            // with any id inside the model.
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // The id goes into pathParams, and If-Match is added only when the caller gives one.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // The model is serialized into the request body, as in create.
            if (travelDayofWeekDescriptor != null && travelDayofWeekDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(travelDayofWeekDescriptor); // http body (model) parameter
            else
                postBody = travelDayofWeekDescriptor; // byte array
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent with PUT, which separates it from the POST create that uses the same content
            // type and serializing.
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for replace, shared with the async variant.
                Exception exception = ExceptionFactory("PutTravelDayofWeekDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only status and headers come back from replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
            
        }
        
        /// <summary>
        /// Awaits the async replace and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutTravelDayofWeekDescriptorAsync(string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null)
        {
             await PutTravelDayofWeekDescriptorAsyncWithHttpInfo(id, travelDayofWeekDescriptor, ifMatch);
        }
        
        /// <summary>
        /// Async replace with the same id-then-model validation. Either failure ends the returned
        /// Task with ApiException code 400 before any request is built.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutTravelDayofWeekDescriptorAsyncWithHttpInfo(string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDayofWeekDescriptorsApi->PutTravelDayofWeekDescriptor");
            // verify the required parameter 'travelDayofWeekDescriptor' is set
            if (travelDayofWeekDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDayofWeekDescriptor' when calling TravelDayofWeekDescriptorsApi->PutTravelDayofWeekDescriptor");
            var path_ = "/ralvobex/travelDayofWeekDescriptors/{id}";
            path_ = path_.Replace("{format}", "json");
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null) {
                    headerParams.Add("Accept", httpHeaderAccept);
            }

            // Path and If-Match handling match the synchronous replace.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            if (travelDayofWeekDescriptor != null && travelDayofWeekDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(travelDayofWeekDescriptor); // http body (model) parameter
            else
                postBody = travelDayofWeekDescriptor; // byte array
            if (!string.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends the PUT through CallApiAsync and awaits it, which is the only step that
            // differs from the synchronous replace.
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTravelDayofWeekDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null
            );
            
        }
    }
}
