/*
 * Turns each operation on the /ralvobex/exitWithdrawTypeDescriptors resource into a typed call:
 * listing, listing deletions, fetching one by id, creating, replacing and deleting. Every
 * operation comes as a plain method and a WithHttpInfo method, each with a synchronous and an
 * async form, and the plain ones only forward to WithHttpInfo and return its Data. Each
 * WithHttpInfo method checks required arguments, copies the default headers, and adds Accept,
 * optional query or header values and a bearer token. It then sends through
 * Configuration.ApiClient, lets ExceptionFactory judge the response, and wraps status, headers and
 * any deserialized body in an ApiResponse. Configuration and the exception factory are the only
 * instance state, and both are read again on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every request method builds its own parameter collections, so an instance holds nothing per
    /// request beyond what Configuration and the exception factory provide.
    /// </summary>
    public class ExitWithdrawTypeDescriptorsApi : IExitWithdrawTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The initial lambda returns null for any response, which would let every status through.
        /// Both constructors overwrite it with Configuration.DefaultExceptionFactory before the
        /// object can be used.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration with only BasePath set in the initializer, so, unlike the
        /// other constructor, this instance does not start from Configuration.Default.
        /// </summary>
        public ExitWithdrawTypeDescriptorsApi(String basePath)
        {
            Configuration = new Configuration { BasePath = basePath };
            // The delegate reference is copied into the field once. Assigning a different
            // DefaultExceptionFactory on the Configuration later does not reach this instance;
            // only setting the ExceptionFactory property does.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, which is also the default, selects Configuration.Default instead of
        /// creating an object. Headers and tokens set on that same object therefore apply to this
        /// instance as well.
        /// </summary>
        public ExitWithdrawTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // Makes the same one-time copy as the other constructor, taken from whichever
            // Configuration was chosen just above.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient, not from
        /// Configuration.BasePath, so it reports the client currently attached to Configuration.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// The body is empty, so calling this leaves the target of every later request unchanged.
        /// The base path follows Configuration.ApiClient, as the attribute message says.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken through this
        /// property when it runs. Assigning a new Configuration therefore redirects later requests,
        /// but it keeps the ExceptionFactory chosen in the constructor.
        /// </summary>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// The request methods read this property after the response has arrived and pass the
        /// factory the operation name and the raw IRestResponse. A non-null exception it returns is
        /// thrown to the caller.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList yields one entry per combined target, so a factory built with
                // += has more than one and is refused here. The read happens after CallApi, so the
                // HTTP request has already been sent when this exception surfaces.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter stores any value, including null and multicast delegates. Null makes the
            // request methods skip the check so every status code is returned normally; a
            // multicast value fails only on its next read.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // A ReadOnlyDictionary is a live read-only view over Configuration.DefaultHeader
            // rather than a copy, so headers added later through Configuration show up in the
            // returned object.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Forwards to Configuration. Its DefaultHeader is copied into headerParams at the
            // start of every request, so the header goes out on all later calls made with that
            // Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so success or failure shows to the caller only as an exception
        /// or its absence.
        /// </summary>
        public void DeleteExitWithdrawTypeDescriptorById (string id, string ifMatch = null)
        {
             DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE for one descriptor and returns the status code and headers with Data set to
        /// null, since the reply body is never read. The steps run in a fixed order: argument
        /// check, header and path assembly, token, request, exception check, wrapping.
        /// </summary>
        public ApiResponse<Object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->DeleteExitWithdrawTypeDescriptorById");

            // The "id" key added to pathParams below has the same name as the {id} placeholder
            // here, and the two must stay in step.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            // Only pathParams and headerParams receive entries in this method. queryParams,
            // formParams and fileParams reach CallApi empty, and postBody stays null.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy is made per request, so the Accept, If-Match and Authorization entries
            // added below never land in Configuration.DefaultHeader. The copy compares keys
            // case-sensitively. Accept and If-Match are added with Add, which throws
            // ArgumentException before sending if the defaults already hold either key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The only candidate is application/json. The selected value is passed to CallApi as
            // the content type for every verb in this class, including this DELETE with no body.
            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // If SelectHeaderAccept returns null, the request goes out with no Accept header at
            // all rather than an empty one.
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is the standard HTTP precondition header. A server that honors it applies
            // the delete only when the current entity tag equals the value. A null ifMatch sends
            // no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter



            // IsNullOrEmpty means both a null and an empty token send no Authorization header. The
            // indexer, unlike Add, overwrites any Authorization entry copied from the defaults, so
            // a set token replaces it. Example: an AccessToken of abc gives the value "Bearer
            // abc".
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // HttpStatusCode is an enum whose numeric value is the HTTP code, so the cast turns
            // NoContent into 204 and NotFound into 404.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory, no response becomes an exception, so a 404 or 500 reaches the
            // caller as an ordinary ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same for the sync and async forms, so a
                // factory cannot tell which form made the call.
                Exception exception = ExceptionFactory("DeleteExitWithdrawTypeDescriptorById", localVarResponse);
                // A null result means the factory accepted the response; only then is the
                // ApiResponse built.
                if (exception != null) throw exception;
            }

            // ToDictionary keys on the header name, so a response that repeats a name makes this
            // line throw ArgumentException. Data is null because the DELETE reply body is never
            // deserialized.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its ApiResponse. The returned Task completes only
        /// after ExceptionFactory has checked the response, and any exception from that path
        /// surfaces at the await.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteExitWithdrawTypeDescriptorByIdAsync (string id, string ifMatch = null)
        {
                 // Awaiting here, rather than returning the inner task, keeps the exception from
                 // the inner method inside this method's own Task.
                 await DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Repeats the synchronous DELETE step by step, differing only in awaiting CallApiAsync.
        /// Because the method is async, even the missing-id ApiException is stored in the returned
        /// Task and thrown at the await, not at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->DeleteExitWithdrawTypeDescriptorById");

            // Shares the {id} path with the by-id GET and the PUT; only the verb passed to
            // CallApiAsync makes this a delete.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy, so several of these requests awaited at once never
            // share a header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added with Add after Accept, so either key already present among the copied defaults
            // faults the Task before sending.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter



            // The token is read when this line runs, before the await, so a token changed while
            // the request is in flight only affects later calls.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status is taken from the response only after the awaited call resumes.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form.
                Exception exception = ExceptionFactory("DeleteExitWithdrawTypeDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Builds the same header map and null Data as the synchronous DELETE, including the
            // ArgumentException on a repeated header name.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        
        }

        /// <summary>
        /// Returns Data from the WithHttpInfo call, which is whatever Deserialize produced for the
        /// body, possibly null. Status and headers are dropped.
        /// </summary>
        public List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesExitWithdrawTypeDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null)
        {
             ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = DeletesExitWithdrawTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Fetches records of deleted descriptors with GET on the /deletes path. It has no required
        /// arguments, so nothing is checked before the request is built.
        /// </summary>
        public ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty; the only variable parts
            // are the query pairs and the snapshot header.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // As in every method, default headers are copied so the Snapshot-Identifier added
            // below stays local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Each filter is appended only when non-null, in the order offset, limit,
            // minChangeVersion, maxChangeVersion. Zero is not null, so offset 0 with limit 25
            // produces two pairs and leaves both change-version pairs out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent: passing only minChangeVersion 100
            // sends that one pair and no maxChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Snapshot-Identifier travels as a header, not a query pair. It is added with Add, so
            // a default header of the same name makes this throw before sending.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // The token is set after every caller-supplied header, so no earlier step can replace
            // it.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status code is recorded before the factory runs, so it is available in the
            // ApiResponse only when the factory does not throw.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed is DeletesExitWithdrawTypeDescriptors, so a factory
                // receives a different name for each operation of this class.
                Exception exception = ExceptionFactory("DeletesExitWithdrawTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<DeletedResource> and the result is cast directly. A
            // value of another type throws InvalidCastException here, while null passes through as
            // Data.
            return new ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>)));
            
        }

        /// <summary>
        /// The async counterpart returning only Data; awaiting it yields null whenever Deserialize
        /// produced null.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesExitWithdrawTypeDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null)
        {
             // Awaits the full ApiResponse first, so the factory check has run before Data is
             // read.
             ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = await DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Sends the same request as the synchronous /deletes call, with CallApiAsync awaited. No
        /// argument is validated, but a duplicate header key still faults the returned Task rather
        /// than throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null)
        {

            // Uses the same fixed /deletes path with no placeholder as the synchronous form.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Nullable int and long arguments are tested against null, not zero, so default(int?)
            // omits a pair while 0 sends one.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot value becomes a header here too, added with Add after Accept.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // The token is read before the await, as in the other async methods.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Gets the same operation name as the synchronous /deletes call.
                Exception exception = ExceptionFactory("DeletesExitWithdrawTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Status and headers are captured even when Data ends up null; the direct cast throws
            // InvalidCastException on await if Deserialize returns another type.
            return new ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>)));
            
        }

    

        /// <summary>
        /// Lists descriptors with GET on the collection path and returns Data only.
        /// </summary>
        public List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null)
        {
             ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> localVarResponse = GetExitWithdrawTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, exitWithdrawTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Builds the list query. Besides the four paging and change-version values, it may carry
        /// totalCount and exitWithdrawTypeDescriptorId, all optional, plus the Snapshot-Identifier
        /// header.
        /// </summary>
        public ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null)
        {

            // Same path as PostExitWithdrawTypeDescriptor; only Method.GET versus Method.POST in
            // CallApi separates listing from creating.
            var path = "/ralvobex/exitWithdrawTypeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Example: offset 20, limit 10 and totalCount true give pairs offset, limit,
            // totalCount in that order; any argument left null is skipped.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool? of false is not null, so totalCount=false is still sent; only leaving it
            // null omits the pair. How true and false are written out depends on
            // ParameterToKeyValuePairs.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This int filter travels as a query pair, unlike the string id of
            // GetExitWithdrawTypeDescriptorsById, which goes into the path.
            if (exitWithdrawTypeDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptorId", exitWithdrawTypeDescriptorId)); // query parameter
            // Same header, added the same way, as in the /deletes methods.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // A non-empty token replaces any Authorization header copied from the defaults.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // GetExitWithdrawTypeDescriptors is the operation name, shared with the async form
                // below.
                Exception exception = ExceptionFactory("GetExitWithdrawTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of RalvoBexExitWithdrawTypeDescriptor and cast
            // directly; null passes through as Data.
            return new ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>)));
            
        }

        /// <summary>
        /// Async wrapper; any exception from building, sending or checking the request surfaces
        /// when this task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null)
        {
             ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> localVarResponse = await GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, exitWithdrawTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async list query. Its seven arguments map to the same six query pairs and one header as
        /// the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null)
        {

            var path = "/ralvobex/exitWithdrawTypeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The six query checks keep the same order as the synchronous method, so both forms
            // produce the same query for the same arguments.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The count flag and the id filter come after the paging and change-version pairs, and
            // each is skipped only when null.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (exitWithdrawTypeDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptorId", exitWithdrawTypeDescriptorId)); // query parameter
            // Snapshot-Identifier is the only optional value sent as a header in this method.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // Read before the await, so this request keeps the token that was current when it was
            // built.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the synchronous list call.
                Exception exception = ExceptionFactory("GetExitWithdrawTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Performs the same list cast as the synchronous form; a mismatched type throws
            // InvalidCastException when the task is awaited.
            return new ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>)));
            
        }

    

        /// <summary>
        /// Fetches one descriptor by id and returns Data, which may be null if Deserialize yields
        /// null.
        /// </summary>
        public DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> localVarResponse = GetExitWithdrawTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET for one descriptor. The id is required, while ifNoneMatch and
        /// snapshotIdentifier add headers only when non-null. The result is cast to a single model,
        /// not a list.
        /// </summary>
        public ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->GetExitWithdrawTypeDescriptorsById");

            // Shares the {id} path with the DELETE and PUT methods; the verb decides the action.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is the standard HTTP conditional-read header; a server that honors it
            // may answer 304 with no body when the tag matches. That status gets no special
            // handling here: it goes to ExceptionFactory and then to Deserialize like any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so neither key may already be among the default
            // headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // The token is applied after the conditional headers, and the indexer keeps it from
            // clashing with a default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The numeric code, such as 200 or 304, is what ApiResponse reports regardless of
            // whether a body came back.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the same one the async by-id method passes.
                Exception exception = ExceptionFactory("GetExitWithdrawTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // The cast expects a single RalvoBexExitWithdrawTypeDescriptor or null from Deserialize.
            return new ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor)));
            
        }

        /// <summary>
        /// Async single fetch returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> localVarResponse = await GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Sends the same request as the synchronous by-id GET. Validation of id happens inside the
        /// async method, so a null id faults the Task instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->GetExitWithdrawTypeDescriptorsById");

            // The same {id} path as the synchronous form.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header, sent only when ifNoneMatch is non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added after If-None-Match; both would fault the Task if the defaults already held
            // the key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter



            // The token is taken from Configuration before the await.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous by-id call.
                Exception exception = ExceptionFactory("GetExitWithdrawTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts to the single model exactly as the synchronous form does; a mismatched type
            // throws InvalidCastException on await.
            return new ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor)));
            
        }

    

        /// <summary>
        /// Creates a descriptor; the ApiResponse, and with it anything the server returns, is
        /// discarded.
        /// </summary>
        public void PostExitWithdrawTypeDescriptor (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor)
        {
             PostExitWithdrawTypeDescriptorWithHttpInfo(exitWithdrawTypeDescriptor);
        }

        /// <summary>
        /// POSTs the serialized model to the collection path. The model must be non-null, and the
        /// reply body is never deserialized, so Data is always null.
        /// </summary>
        public ApiResponse<Object> PostExitWithdrawTypeDescriptorWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor)
        {
            // verify the required parameter 'exitWithdrawTypeDescriptor' is set
            if (exitWithdrawTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'exitWithdrawTypeDescriptor' when calling ExitWithdrawTypeDescriptorsApi->PostExitWithdrawTypeDescriptor");

            // The same path as the list GET; Method.POST below makes this a create.
            var path = "/ralvobex/exitWithdrawTypeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model goes through Configuration.ApiClient.Serialize, and that serialized form
            // becomes postBody. This happens before the token and request steps, so an exception
            // from Serialize stops the call before anything is sent.
            if (exitWithdrawTypeDescriptor != null && exitWithdrawTypeDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(exitWithdrawTypeDescriptor); // http body (model) parameter
            else
                postBody = exitWithdrawTypeDescriptor; // byte array



            // The token handling is identical to that of the read methods; a non-empty token
            // overrides a default Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status is all this method learns about the result, apart from headers.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async POST.
                Exception exception = ExceptionFactory("PostExitWithdrawTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Any reply body is dropped; only status and headers come back.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        }

        /// <summary>
        /// Async create that discards the ApiResponse; completion of the Task means the factory
        /// accepted the response.
        /// </summary>
        public async System.Threading.Tasks.Task PostExitWithdrawTypeDescriptorAsync (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor)
        {
                 await PostExitWithdrawTypeDescriptorAsyncWithHttpInfo(exitWithdrawTypeDescriptor);

        }

        /// <summary>
        /// Mirrors the synchronous POST with CallApiAsync awaited; the null-model ApiException is
        /// stored in the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor)
        {
            // verify the required parameter 'exitWithdrawTypeDescriptor' is set
            if (exitWithdrawTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'exitWithdrawTypeDescriptor' when calling ExitWithdrawTypeDescriptorsApi->PostExitWithdrawTypeDescriptor");

            // The same collection path as the list GET and the synchronous POST.
            var path = "/ralvobex/exitWithdrawTypeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Serialization runs synchronously before the await, so the body reflects the model as
            // it was at call time.
            if (exitWithdrawTypeDescriptor != null && exitWithdrawTypeDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(exitWithdrawTypeDescriptor); // http body (model) parameter
            else
                postBody = exitWithdrawTypeDescriptor; // byte array



            // The token is read before the await.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous POST.
                Exception exception = ExceptionFactory("PostExitWithdrawTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // As in the synchronous form, Data is null and the reply body is ignored.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        
        }

        /// <summary>
        /// Replaces the descriptor at id with the given model. Arguments follow the order id,
        /// model, ifMatch, and the ApiResponse is dropped.
        /// </summary>
        public void PutExitWithdrawTypeDescriptor (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null)
        {
             PutExitWithdrawTypeDescriptorWithHttpInfo(id, exitWithdrawTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// Validates id first and the model second, so passing null for both reports only the
        /// missing id. It then sends PUT with the serialized model as the body and an optional
        /// If-Match.
        /// </summary>
        public ApiResponse<Object> PutExitWithdrawTypeDescriptorWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->PutExitWithdrawTypeDescriptor");
            // verify the required parameter 'exitWithdrawTypeDescriptor' is set
            if (exitWithdrawTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'exitWithdrawTypeDescriptor' when calling ExitWithdrawTypeDescriptorsApi->PutExitWithdrawTypeDescriptor");

            // The {id} placeholder is filled from the "id" key added to pathParams below.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP rules, If-Match on a PUT makes the replacement conditional on the current
            // entity tag; a null ifMatch sends none.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The body comes from Serialize as in the POST methods. The id is not copied into the
            // model, so the path id and any id inside the model are sent independently.
            if (exitWithdrawTypeDescriptor != null && exitWithdrawTypeDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(exitWithdrawTypeDescriptor); // http body (model) parameter
            else
                postBody = exitWithdrawTypeDescriptor; // byte array



            // The token is set last among the headers, overriding any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async PUT.
                Exception exception = ExceptionFactory("PutExitWithdrawTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null; the server's reply body, if any, is not read.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        }

        /// <summary>
        /// Async replace that discards the ApiResponse; exceptions surface at the await.
        /// </summary>
        public async System.Threading.Tasks.Task PutExitWithdrawTypeDescriptorAsync (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null)
        {
                 await PutExitWithdrawTypeDescriptorAsyncWithHttpInfo(id, exitWithdrawTypeDescriptor, ifMatch);

        }

        /// <summary>
        /// Mirrors the synchronous PUT, with the same order of argument checks; both
        /// missing-argument ApiExceptions end up in the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ExitWithdrawTypeDescriptorsApi->PutExitWithdrawTypeDescriptor");
            // verify the required parameter 'exitWithdrawTypeDescriptor' is set
            if (exitWithdrawTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'exitWithdrawTypeDescriptor' when calling ExitWithdrawTypeDescriptorsApi->PutExitWithdrawTypeDescriptor");

            // The same {id} path as the delete and by-id GET.
            var path = "/ralvobex/exitWithdrawTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A conditional header sent only when ifMatch is non-null, and added with Add like
            // Accept.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The model is serialized before the await, so changes to it after the call starts do
            // not alter the body.
            if (exitWithdrawTypeDescriptor != null && exitWithdrawTypeDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(exitWithdrawTypeDescriptor); // http body (model) parameter
            else
                postBody = exitWithdrawTypeDescriptor; // byte array



            // The token is read before the request is sent.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous PUT.
                Exception exception = ExceptionFactory("PutExitWithdrawTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the status code and headers with null Data, as every write method in this
            // class does.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Object) null);
        
        }

    }
}
