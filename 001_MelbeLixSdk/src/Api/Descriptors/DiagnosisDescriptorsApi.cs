/*
 * Sends requests for the diagnosis descriptor resource over HTTP and returns the results. Each
 * operation builds its path, query, header and body values from its arguments and from
 * Configuration, sends them through Configuration.ApiClient, and passes the response to
 * ExceptionFactory, which may turn it into an exception. Otherwise it wraps the status code,
 * headers and any deserialized body in an ApiResponse. Every operation comes in four forms: a
 * plain method that returns only the data or nothing, a WithHttpInfo method that does the work,
 * and async versions of both that await CallApiAsync instead of calling CallApi. The reads cover a
 * filtered list, one item by id, tracked deletes, tracked key changes and partitions; the writes
 * are POST, PUT and DELETE. The only state is Configuration and the exception factory, both read
 * on every call, so changing either affects all later requests made through this instance.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using System.Linq;
using RestSharp;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class DiagnosisDescriptorsApi : IDiagnosisDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Every request reads DefaultHeader, AccessToken and ApiClient from this object when it is
        /// built, not when the instance is constructed. Assigning a different Configuration later
        /// changes the base URL, headers and token of later calls. ExceptionFactory is not
        /// re-derived from the new object.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Discards the ApiResponse that the WithHttpInfo call returns. The only way a caller
        /// learns of failure is an exception: an ApiException for a null id, or whatever
        /// ExceptionFactory returns for the response.
        /// </summary>
        public void DeleteDiagnosisDescriptorById(string id, string ifMatch = null) { DeleteDiagnosisDescriptorByIdWithHttpInfo(id, ifMatch); }
        /// <summary>
        /// Like the delete wrapper, it keeps no result. Status and headers are reachable only by
        /// calling PostDiagnosisDescriptorWithHttpInfo directly.
        /// </summary>
        public void PostDiagnosisDescriptor(RalvoBexDiagnosisDescriptor diagnosisDescriptor) { PostDiagnosisDescriptorWithHttpInfo(diagnosisDescriptor); }
        /// <summary>
        /// Passes id, body and optional If-Match value straight through. The null checks on id and
        /// diagnosisDescriptor happen in the WithHttpInfo method, before any request is built.
        /// </summary>
        public void PutDiagnosisDescriptor(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null) { PutDiagnosisDescriptorWithHttpInfo(id, diagnosisDescriptor, ifMatch); }
        /// <summary>
        /// Both constructors overwrite this initial lambda with
        /// Configuration.DefaultExceptionFactory, so it is only the value the field holds before a
        /// constructor body runs. A factory that always returns null, like this one, would let
        /// every response through as success, whatever its status.
        /// </summary>
        ExceptionFactory  _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a fresh Configuration that sets only BasePath. Every other setting, including
        /// AccessToken and DefaultHeader, keeps whatever value a new Configuration starts with.
        /// </summary>
        public DiagnosisDescriptorsApi(String basePath)
        {
            Configuration = new Configuration {BasePath = basePath};
            // The factory is copied from the new configuration once, here. Changing
            // Configuration.DefaultExceptionFactory later does not reach this instance unless
            // ExceptionFactory is set again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// A null argument, which is also the default, selects Configuration.Default instead of
        /// creating a new configuration. Passing an explicit instance keeps this client's settings
        /// apart from whatever Configuration.Default holds.
        /// </summary>
        public DiagnosisDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;
            // As in the other constructor, the factory is captured from the configuration chosen
            // above at construction time. It is not looked up again on each request.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient, not from Configuration.BasePath. So
        /// it reports the address the requests in this class are actually sent to, through that
        /// client.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        /// <summary>
        /// Every operation reads this property after the HTTP response arrives, then calls the
        /// delegate with the operation name and the response. A null value is allowed and means no
        /// response is ever converted into an exception.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built by combining factories, for example f1 + f2, has an invocation
                // list of length 2 and is rejected here. Because operations read this getter only
                // after CallApi returns, the request has already been sent when this exception is
                // thrown. A single delegate has length 1 and passes.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, including null or a combined delegate. The multicast
            // check is deferred to the getter, so an unsupported value only shows up on the next
            // request.
            set { _exceptionFactory = value; }
        }
        
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        
        /// <summary>
        /// Sends DELETE to the item path and returns status and headers with null Data, since no
        /// body is deserialized. A null id is rejected with an ApiException carrying 400 before
        /// anything is built or sent, so no request leaves the client in that case.
        /// </summary>
        public ApiResponse<Object> DeleteDiagnosisDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->DeleteDiagnosisDescriptorById");
            
            // {id} is a placeholder; pathParams below supplies its value under the matching key
            // "id". Keeping the key and the placeholder text identical is what ties the argument
            // into the URL.
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the default headers, so the Accept, If-Match and Authorization
            // entries added for this call never leak into Configuration.DefaultHeader or into
            // other requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE carries no body; postBody stays null and is passed to CallApi as is.
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is chosen even though this request has no body. The candidate list is
            // handed to ApiClient, and the request uses whatever it returns.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If SelectHeaderAccept returns null, no Accept header is added. Otherwise Add is
            // used, which throws ArgumentException if DefaultHeader already contained an "Accept"
            // key, because the copied dictionary would then hold a duplicate.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // id was already checked for null above, so this entry is always added here.
            // ParameterToString turns it into the text placed into the {id} slot.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is sent only when a value is given. Omitting it sends the DELETE with no
            // precondition header. Like Accept, it uses Add, so a default header with the same key
            // makes this line throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Captured before the exception check so it is available for the returned ApiResponse.
            // The cast yields the numeric HTTP code, e.g. 204 or 404.
            int statusCode = (int) response.StatusCode;
            
            // The getter runs here, so a combined delegate throws InvalidOperationException at
            // this point, after the DELETE has already gone out.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name as a string and the raw response. It
                // decides from them whether this response is an error; returning null means
                // success.
                Exception exception = ExceptionFactory("DeleteDiagnosisDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            // Response headers become a dictionary keyed by name. ToDictionary throws
            // ArgumentException if the response repeats a header name, for example two Set-Cookie
            // headers, so such a response cannot be wrapped here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Awaits the full async pipeline and drops the ApiResponse. Failures surface when the
        /// returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteDiagnosisDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }
        
        /// <summary>
        /// Follows the same steps as DeleteDiagnosisDescriptorByIdWithHttpInfo, but awaits
        /// CallApiAsync instead of calling CallApi. The null id check still throws synchronously
        /// within the async method, so it surfaces as a faulted task before any request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->DeleteDiagnosisDescriptorById");
            
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy, as in the sync version; concurrent async calls each work on their
            // own header dictionary.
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
            // Same Accept selection as the sync path; a duplicate "Accept" in DefaultHeader makes
            // the Add below throw.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Supplies the {id} value in the path template; id is known to be non-null at this
            // point.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is optional here too; a null value sends an unconditional DELETE.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // The numeric status code is read after the await completes, so it reflects the
            // finished response.
            int statusCode = (int) response.StatusCode;
            
            // Reading the property here can throw for a combined delegate, after the request has
            // completed.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the sync version, so a factory cannot tell sync
                // and async calls apart.
                Exception exception = ExceptionFactory("DeleteDiagnosisDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            // Returns status and headers with null Data; duplicate header names make ToDictionary
            // throw, as in the sync path.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
    
        /// <summary>
        /// Returns only the deserialized list of tracked delete records. All arguments are
        /// optional, so calling it with none sends a bare GET to the deletes path.
        /// </summary>
        public List<TrackedChangesRalvoBexDiagnosisDescriptorDelete> DeletesDiagnosisDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // All six filters are forwarded in order. Swapping two arguments of the same type,
             // such as minChangeVersion and maxChangeVersion, would compile and silently send the
             // wrong range.
             ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> localVarResponse = DeletesDiagnosisDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET to the deletes path with optional paging, change-version window and count flag
        /// as query values, and an optional Use-Snapshot header. It has no required arguments and
        /// so throws no ApiException of its own before the request.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexDiagnosisDescriptorDelete> > DeletesDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/diagnosisDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults keeps the Accept and Use-Snapshot entries added below local to
            // this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is still picked for this bodyless GET and handed to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept value comes from ApiClient's choice among the listed types; a null choice
            // means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Only null omits a value. offset 0 is not null, so offset=0 is still sent, which lets
            // a caller ask explicitly for the first record.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Example: limit 25 with everything else null gives a single limit=25 entry, added
            // after offset if that was also set. The list keeps the order of these lines.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are added independently; either bound can be
            // sent alone, and no check here compares the two.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool? of false is still non-null and is sent, so false and null are different
            // requests: the first sends the flag, the second leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not in the query. Both true and false are sent
            // once given; only null omits it. Add throws if DefaultHeader already defines this
            // key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // The HTTP code as an integer, kept for the ApiResponse built below.
            int statusCode = (int) response.StatusCode;
            
            // A null factory skips error handling entirely, so any status falls through to
            // deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the plural
                // "DeletesDiagnosisDescriptors".
                Exception exception = ExceptionFactory("DeletesDiagnosisDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized as a list of delete records and cast. A null result passes
            // the cast and becomes null Data; a value of any other type makes the cast throw
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>)));
            
        }
    
        /// <summary>
        /// Async form that returns only Data from the async WithHttpInfo call below.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>  DeletesDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> localVarResponse = await DeletesDiagnosisDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same query and header construction as DeletesDiagnosisDescriptorsWithHttpInfo; the only
        /// difference is the awaited CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>> DeletesDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/diagnosisDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each async call starts from its own copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type is selected from the same single-entry list as the sync path.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when ApiClient returns a non-null choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // As in the sync version, zero values are sent and only nulls are skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is forwarded as given; no range check happens on the client.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either end of the change-version window can be sent on its own.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is still sent as a query value; null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes in the header dictionary, not the query list.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // The status is read after the awaited response is complete.
            int statusCode = (int) response.StatusCode;
            
            // Error detection depends entirely on the configured factory; with none set, error
            // statuses are returned like successes.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDiagnosisDescriptors", response);
                // When the factory returns an exception it is thrown from inside the async method
                // and so faults the returned task.
                if (exception != null) throw exception;
            }
            
            // The list is deserialized and cast like the sync path; null passes through as null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>)));
            
        }
    
        /// <summary>
        /// Returns only the list of descriptors. Every filter is optional, so a call with no
        /// arguments sends a GET with no query values and whatever headers the defaults and token
        /// supply.
        /// </summary>
        public List<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Fifteen positional arguments are forwarded in declaration order. Several share a
             // type (string, DateTime?, long?), so a reordering mistake here would compile and
             // send values under the wrong names.
             ApiResponse<List<RalvoBexDiagnosisDescriptor>> localVarResponse = GetDiagnosisDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET to the collection path. Paging comes as offset and limit or pageToken and
        /// pageSize, narrowed by a change-version window and by field filters, all in the query
        /// string; Use-Snapshot is the only optional header. With no required arguments there is no
        /// early ApiException.
        /// </summary>
        public ApiResponse< List<RalvoBexDiagnosisDescriptor> > GetDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            // The collection path, shared with POST, with no placeholder to fill.
            var path = "/ralvobex/diagnosisDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of defaults, so headers added for one search never affect the next.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Bodyless GET, but a content type is still chosen and passed along.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is set only if ApiClient picks one of the listed types.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // offset and limit are added independently of pageToken and pageSize; nothing here
            // prevents sending both styles in one request.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is sent exactly when it is non-null. An empty string is not null and would
            // still produce a pageToken entry.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // As elsewhere, a zero or negative version is sent because only null is filtered out.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The string filters from codeValue to shortDescription each add an entry only when
            // non-null; the server receives just the ones given.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are rendered by ParameterToKeyValuePairs. This class only decides
            // whether to include them, not how they are formatted.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            // Example: effectiveBeginDate set and effectiveEndDate null sends only
            // effectiveBeginDate. Nothing on this side checks that begin precedes end.
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Unlike the ById operation, id here is a query filter on the collection, not a path
            // segment. A null id simply leaves the filter out.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# argument is named _namespace because namespace is a reserved word; the query
            // key sent is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is the one optional value sent as a header in this operation.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // The numeric status code, carried into the ApiResponse after the error check.
            int statusCode = (int) response.StatusCode;
            
            // With no factory, a failed response still reaches Deserialize below.
            if (ExceptionFactory != null)
            {
                // The factory sees the name "GetDiagnosisDescriptors" and the raw response.
                Exception exception = ExceptionFactory("GetDiagnosisDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // Deserialized as a list of descriptors and cast. An empty JSON array gives an empty
            // list; a null result gives null Data.
            return new ApiResponse<List<RalvoBexDiagnosisDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDiagnosisDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDiagnosisDescriptor>)));
            
        }
    
        /// <summary>
        /// Async form that returns only the descriptor list from the async WithHttpInfo call.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexDiagnosisDescriptor>>  GetDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Same fifteen arguments in the same order as the sync wrapper, forwarded to the
             // async implementation.
             ApiResponse<List<RalvoBexDiagnosisDescriptor>> localVarResponse = await GetDiagnosisDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors GetDiagnosisDescriptorsWithHttpInfo step for step and awaits CallApiAsync for
        /// the request.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiagnosisDescriptor>>> GetDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/diagnosisDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, independent across concurrent async searches.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen as in the sync search.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null choice from ApiClient.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Zero offsets are sent; only null leaves them out.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and offset can both be present; this code adds whichever are non-null.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are added independently.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each string filter is sent only when not null.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Date filters are serialized by ApiClient; this method only chooses which ones to
            // include.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // id is a query filter on the collection here, not the {id} path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The argument _namespace is sent under the key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header, added with Add and so subject to duplicate-key failure.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status, read once the awaited call returns.
            int statusCode = (int) response.StatusCode;
            
            // Without a factory, error responses go on to deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDiagnosisDescriptors", response);
                // A returned exception is thrown inside the async method and faults the task.
                if (exception != null) throw exception;
            }
            
            // List deserialization and cast as in the sync version.
            return new ApiResponse<List<RalvoBexDiagnosisDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDiagnosisDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDiagnosisDescriptor>)));
            
        }
    
        /// <summary>
        /// Returns only the single deserialized descriptor. A null id throws ApiException before
        /// any request is made.
        /// </summary>
        public RalvoBexDiagnosisDescriptor GetDiagnosisDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Forwards id, the optional If-None-Match value and the optional Use-Snapshot flag.
             ApiResponse<RalvoBexDiagnosisDescriptor> localVarResponse = GetDiagnosisDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET to the item path with the id filled into {id}. Optional If-None-Match and
        /// Use-Snapshot headers are added when given. The response body is deserialized into one
        /// descriptor.
        /// </summary>
        public ApiResponse< RalvoBexDiagnosisDescriptor > GetDiagnosisDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->GetDiagnosisDescriptorsById");
            
            // The same item path used by DELETE and PUT, with {id} filled from pathParams.
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the defaults so the conditional headers stay with this
            // request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type selection for a bodyless GET, as in the other reads.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept header chosen by ApiClient; omitted if null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // id is non-null here, since the check above throws otherwise, so the placeholder is
            // always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // Sends If-None-Match only when a value is given. What the server returns for a
            // matching value, and how that response is then treated, depends on the server and on
            // ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added after If-None-Match; the order matters only in that both use
            // Add and either throws on a duplicate default key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status code for the ApiResponse.
            int statusCode = (int) response.StatusCode;
            
            // A null factory sends every response, whatever its status, on to deserialization.
            if (ExceptionFactory != null)
            {
                // The factory receives "GetDiagnosisDescriptorsById".
                Exception exception = ExceptionFactory("GetDiagnosisDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            // Deserialized as a single descriptor and cast. A response with no body yields
            // whatever Deserialize returns, and a null passes the cast as null Data.
            return new ApiResponse<RalvoBexDiagnosisDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDiagnosisDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDiagnosisDescriptor)));
            
        }
    
        /// <summary>
        /// Async form that returns only the single descriptor.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexDiagnosisDescriptor>  GetDiagnosisDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Forwards the same three arguments to the async implementation.
             ApiResponse<RalvoBexDiagnosisDescriptor> localVarResponse = await GetDiagnosisDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same steps as the sync ById call, using CallApiAsync. The null id check runs inside the
        /// async method, so it faults the task rather than throwing at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->GetDiagnosisDescriptorsById");
            
            // Item path; {id} is filled from pathParams below.
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen as for the other reads.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only for a non-null choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Fills the {id} placeholder; id is non-null here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-None-Match is sent only when given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot header, added only for a non-null flag.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status, read after the await completes.
            int statusCode = (int) response.StatusCode;
            
            // Error conversion depends entirely on ExceptionFactory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDiagnosisDescriptorsById", response);
                // A factory-provided exception faults the returned task.
                if (exception != null) throw exception;
            }
            
            // Single-descriptor deserialization and cast, as in the sync path.
            return new ApiResponse<RalvoBexDiagnosisDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDiagnosisDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDiagnosisDescriptor)));
            
        }
    
        /// <summary>
        /// Returns the deserialized InlineResponse200 from the partitions path. It takes the same
        /// field filters as the collection search but no paging arguments, plus an optional number.
        /// </summary>
        public InlineResponse200 GetDiagnosisDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Eleven arguments forwarded in declaration order to the WithHttpInfo method.
             ApiResponse<InlineResponse200> localVarResponse = GetDiagnosisDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET to the partitions path. The number value and the filters go in the query
        /// string, with Use-Snapshot as the only header. No argument is required.
        /// </summary>
        public ApiResponse< InlineResponse200 > GetDiagnosisDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            // A fixed path, so pathParams stays empty.
            var path = "/ralvobex/diagnosisDescriptors/partitions";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, as in every operation here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen for a bodyless GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added when ApiClient returns a choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // number is sent when non-null, including 0; the client does not validate it.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are sent independently, as in the other reads.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The string filters match the collection search's names, including "namespace" for
            // _namespace below.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Date filters are included only when set; formatting is left to ApiClient.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // id is a query filter here, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot header, added only for a non-null flag.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status for the ApiResponse.
            int statusCode = (int) response.StatusCode;
            
            // Without a factory, error responses are deserialized as if successful.
            if (ExceptionFactory != null)
            {
                // The factory receives "GetDiagnosisDescriptorsPartitions".
                Exception exception = ExceptionFactory("GetDiagnosisDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }
            
            // Deserialized as InlineResponse200 and cast; a null result becomes null Data.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }
    
        /// <summary>
        /// Async form that returns only the partitions result.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200>  GetDiagnosisDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Forwards the eleven arguments unchanged to the async implementation.
             ApiResponse<InlineResponse200> localVarResponse = await GetDiagnosisDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors the sync partitions call with an awaited CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDiagnosisDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/diagnosisDescriptors/partitions";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen as in the sync path.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only when a choice is returned.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // number, including 0, is sent when non-null.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Each change-version bound is optional and sent on its own.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // String filters are added only when non-null.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Date filters follow the same include-if-set rule.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // id is a query filter, as in the sync partitions call.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // _namespace is sent under the key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot travels as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status, read after the await.
            int statusCode = (int) response.StatusCode;
            
            // Error handling is left entirely to the configured factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDiagnosisDescriptorsPartitions", response);
                // A returned exception faults the task.
                if (exception != null) throw exception;
            }
            
            // Deserialized and cast as in the sync partitions call.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }
    
        /// <summary>
        /// Returns only the list of tracked key-change records. It takes the same six optional
        /// arguments as the deletes operation, in the same order.
        /// </summary>
        public List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange> KeyChangesDiagnosisDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the arguments unchanged; same-typed pairs such as the two version bounds
             // must stay in order.
             ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> localVarResponse = KeyChangesDiagnosisDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET to the keyChanges path with the same query values and Use-Snapshot header as
        /// the deletes operation, but deserializes a different record type.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange> > KeyChangesDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder.
            var path = "/ralvobex/diagnosisDescriptors/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen for a bodyless GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added when ApiClient returns a choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // offset 0 is sent; only null is omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is forwarded without a client-side bound.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either end of the change-version window may be sent alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as a value; null omits totalCount.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header, not a query value.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status code.
            int statusCode = (int) response.StatusCode;
            
            // Without a factory every response goes on to deserialization.
            if (ExceptionFactory != null)
            {
                // The factory receives "KeyChangesDiagnosisDescriptors".
                Exception exception = ExceptionFactory("KeyChangesDiagnosisDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // Deserialized as a list of key-change records and cast; null becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>)));
            
        }
    
        /// <summary>
        /// Async form that returns only the key-change list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>  KeyChangesDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six arguments to the async implementation.
             ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> localVarResponse = await KeyChangesDiagnosisDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same construction as the sync key-changes call, awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>> KeyChangesDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/diagnosisDescriptors/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type chosen as in the sync path.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only for a non-null choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Zero offsets are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is passed through as given.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Version bounds are independent.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false still produces a query entry.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot header when the flag is set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status after the await.
            int statusCode = (int) response.StatusCode;
            
            // The factory alone decides whether this response is an error.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDiagnosisDescriptors", response);
                // A returned exception faults the task.
                if (exception != null) throw exception;
            }
            
            // Deserialized and cast as in the sync key-changes call.
            return new ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>)));
            
        }
    
        /// <summary>
        /// Sends POST with the descriptor as the body to the collection path. It returns status and
        /// headers with null Data, since no response body is read. A null descriptor throws
        /// ApiException with 400 before any request is built.
        /// </summary>
        public ApiResponse<Object> PostDiagnosisDescriptorWithHttpInfo (RalvoBexDiagnosisDescriptor diagnosisDescriptor)
        {
            // verify the required parameter 'diagnosisDescriptor' is set
            if (diagnosisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'diagnosisDescriptor' when calling DiagnosisDescriptorsApi->PostDiagnosisDescriptor");
            
            // POST targets the collection path, the same path the search GET uses.
            var path = "/ralvobex/diagnosisDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy; the Authorization entry set below is local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The selected content type describes the serialized body sent below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added when ApiClient returns a choice, even though the response body is
            // not deserialized.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // The descriptor is turned into the request body by ApiClient.Serialize, and that
            // result is what CallApi receives as postBody.
            if (diagnosisDescriptor != null && diagnosisDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(diagnosisDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = diagnosisDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status; the server's reply to a create is available only through this and
            // the headers.
            int statusCode = (int) response.StatusCode;
            
            // A null factory means a rejected POST returns normally, with its status in the
            // ApiResponse.
            if (ExceptionFactory != null)
            {
                // The factory receives "PostDiagnosisDescriptor".
                Exception exception = ExceptionFactory("PostDiagnosisDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null for POST; any identifiers the server returns can only be read
            // from the headers dictionary, which throws on duplicate header names.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Async form that discards the ApiResponse; failures appear when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task PostDiagnosisDescriptorAsync (RalvoBexDiagnosisDescriptor diagnosisDescriptor)
        {
             await PostDiagnosisDescriptorAsyncWithHttpInfo(diagnosisDescriptor);

        }
        
        /// <summary>
        /// Same steps as PostDiagnosisDescriptorWithHttpInfo using CallApiAsync. The null check
        /// faults the task before anything is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDiagnosisDescriptorAsyncWithHttpInfo (RalvoBexDiagnosisDescriptor diagnosisDescriptor)
        {
            // verify the required parameter 'diagnosisDescriptor' is set
            if (diagnosisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'diagnosisDescriptor' when calling DiagnosisDescriptorsApi->PostDiagnosisDescriptor");
            
            // Collection path, as in the sync POST.
            var path = "/ralvobex/diagnosisDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type for the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only for a non-null choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Serialization through ApiClient.Serialize produces the body, as in the sync POST.
            if (diagnosisDescriptor != null && diagnosisDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(diagnosisDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = diagnosisDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status after the await.
            int statusCode = (int) response.StatusCode;
            
            // Error conversion is left to the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDiagnosisDescriptor", response);
                // A returned exception faults the task.
                if (exception != null) throw exception;
            }
            
            // Returns status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
    
        /// <summary>
        /// Sends PUT with the descriptor as the body to the item path. It returns status and
        /// headers with null Data. id is checked before diagnosisDescriptor, so when both are null
        /// the error message names id.
        /// </summary>
        public ApiResponse<Object> PutDiagnosisDescriptorWithHttpInfo (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->PutDiagnosisDescriptor");
            // verify the required parameter 'diagnosisDescriptor' is set
            if (diagnosisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'diagnosisDescriptor' when calling DiagnosisDescriptorsApi->PutDiagnosisDescriptor");
            
            // The item path shared with GET by id and DELETE; {id} selects which descriptor is
            // replaced.
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy; If-Match and Authorization stay local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type for the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only when ApiClient returns a choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Fills {id}; id is non-null because of the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is optional. Without it the PUT carries no precondition, and with it the
            // server can compare the value against the current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body comes from ApiClient.Serialize applied to the descriptor, as in POST.
            if (diagnosisDescriptor != null && diagnosisDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(diagnosisDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = diagnosisDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status for the ApiResponse.
            int statusCode = (int) response.StatusCode;
            
            // Without a factory, a rejected PUT returns normally.
            if (ExceptionFactory != null)
            {
                // The factory receives "PutDiagnosisDescriptor".
                Exception exception = ExceptionFactory("PutDiagnosisDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null for PUT; only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Async form that discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutDiagnosisDescriptorAsync (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null)
        {
             // Forwards id, body and the optional If-Match value to the async implementation.
             await PutDiagnosisDescriptorAsyncWithHttpInfo(id, diagnosisDescriptor, ifMatch);

        }
        
        /// <summary>
        /// Mirrors the sync PUT with CallApiAsync. Both null checks run inside the async method and
        /// fault the task, id first.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDiagnosisDescriptorAsyncWithHttpInfo (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DiagnosisDescriptorsApi->PutDiagnosisDescriptor");
            // verify the required parameter 'diagnosisDescriptor' is set
            if (diagnosisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'diagnosisDescriptor' when calling DiagnosisDescriptorsApi->PutDiagnosisDescriptor");
            
            // Item path; {id} is filled from pathParams.
            var path = "/ralvobex/diagnosisDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type for the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept added only for a non-null choice.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
            // Fills the {id} placeholder; id is known to be non-null.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is sent only when a value is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is the result of ApiClient.Serialize on the descriptor.
            if (diagnosisDescriptor != null && diagnosisDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(diagnosisDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = diagnosisDescriptor; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // Numeric status after the await completes.
            int statusCode = (int) response.StatusCode;
            
            // The factory alone decides whether the PUT failed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDiagnosisDescriptor", response);
                // A returned exception faults the task.
                if (exception != null) throw exception;
            }
            
            // Returns status and headers with null Data; duplicate response header names make
            // ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
    
    }
}
