/*
 * Wraps one REST resource, /ralvobex/postSecondaryEventCategoryDescriptors, in blocking and
 * Task-based calls: delete by id, list, get by id, the deletes and keyChanges feeds, create and
 * update. Each operation comes as four methods, and the plain and Async ones only forward to their
 * WithHttpInfo twin and keep its Data. Every WithHttpInfo method checks required arguments and
 * builds path, query and header collections. It adds Accept and a bearer token, sends through
 * Configuration.ApiClient, and lets ExceptionFactory turn the response into an exception. It then
 * wraps the status, headers and deserialized body in an ApiResponse. Configuration and
 * ExceptionFactory are the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Each request builds its own dictionaries, so nothing from one call leaks into the next. Only
    /// Configuration and the exception factory persist on the instance, and changing either one
    /// affects every later call made through it.
    /// </summary>
    public class PostSecondaryEventCategoryDescriptorsApi : IPostSecondaryEventCategoryDescriptorsApi, Client.IApiAccessor
    {
        /// <summary>
        /// Backing store for the ExceptionFactory property. The initial lambda returns null for any
        /// response, which means no exception is thrown. Both constructors replace it with the
        /// configuration's default factory before any request can run.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration whose BasePath is the given string. This instance therefore
        /// does not share the static default configuration object with other clients.
        /// </summary>
        public PostSecondaryEventCategoryDescriptorsApi(String basePath)
        {
            this.Configuration = new NorlaNix.Client.Configuration { BasePath = basePath };
            // Replaces the null-returning lambda from the field initializer. From here on,
            // DefaultExceptionFactory decides whether a response becomes an exception.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or a null argument, the client falls back to Configuration.Default.
        /// Passing an object binds the client to that object instead, so headers or tokens added to
        /// it later are picked up by every subsequent request.
        /// </summary>
        public PostSecondaryEventCategoryDescriptorsApi(global::MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
            {
                // The default object is shared. A header added or a token set through it is seen
                // by every other client that also fell back to Default.
                this.Configuration = global::MelbeLix.Sdk.Client.Configuration.Default;
            }
            else
            {
                this.Configuration = configuration;
            }

            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestSharp client inside ApiClient on each call rather than
        /// from a stored field, so it reflects whatever ApiClient currently targets. If ApiClient,
        /// RestClient or BaseUrl is null, the member access throws NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Read on every request for ApiClient, DefaultHeader and AccessToken. Assigning a
        /// different Configuration therefore redirects all later requests, including their headers
        /// and token.
        /// </summary>
        public global::MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Only a single-target delegate is accepted. Invoking a multicast delegate returns only
        /// the last target's value, so exceptions built by earlier targets would be lost. Setting
        /// null is allowed, and then every request skips the exception check and returns an
        /// ApiResponse whatever the status code.
        /// </summary>
        public global::MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory {
            get {
                // A plain delegate has an invocation list of length one; combining two with +=
                // gives two, which reaches the throw. The check runs on every read of the
                // property, and each request reads it twice.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a ReadOnlyDictionary that wraps the configuration's dictionary rather than
        /// copying it. Headers added later through AddDefaultHeader appear in the returned view,
        /// and writing through the view throws NotSupportedException.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Stores the header in the Configuration, so every later request through that
        /// configuration sends it, including requests from other clients sharing the object. Each
        /// request copies these defaults and then uses Dictionary.Add for Accept, If-Match,
        /// If-None-Match and Snapshot-Identifier. A default with one of those exact names makes
        /// that Add throw ArgumentException.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocking delete that discards the ApiResponse. Failures reach the caller only as
        /// exceptions: the ApiException for a null id, or whatever ExceptionFactory builds from the
        /// response.
        /// </summary>
        public void DeletePostSecondaryEventCategoryDescriptorById (string id, string ifMatch = null)
        {
             DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path with id substituted into it. When ifMatch is given it
        /// becomes an If-Match header, so under HTTP conditional request rules the server can
        /// refuse the delete if the stored ETag differs. The result carries status and headers
        /// only; Data is always null.
        /// </summary>
        public ApiResponse<Object> DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->DeletePostSecondaryEventCategoryDescriptorById");

            // The {id} token is not replaced in this string. The pathParams entry named "id" added
            // below carries the value, and both are handed to CallApi together.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults into a new dictionary lets this request add Accept, If-Match
            // and Authorization without changing the configuration's shared header set.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The candidate list offers only JSON. The chosen value is passed to CallApi as the
            // content type even though this DELETE sends a null body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // SelectHeaderAccept can yield null, and then no Accept header is added at all.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString produces the text that fills {id}. The dictionary key must stay
            // exactly "id" to match the placeholder name in the path template.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A null ifMatch leaves the header out, so the request carries no precondition and the
            // delete is not tied to any ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer, not Add, so a default Authorization header is overwritten
                // instead of causing a duplicate-key error. With AccessToken "abc" the header
                // becomes "Bearer abc". With a null or empty token, whatever the defaults hold is
                // sent, possibly no Authorization at all.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casting the HttpStatusCode enum yields its numeric value; for example, NoContent
            // becomes 204 and NotFound becomes 404.
            int statusCode = (int) response.StatusCode;

            // The getter runs twice in this block and repeats the multicast check each time. A
            // null factory skips the block, so the method returns normally even for error
            // statuses.
            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the blocking method's name. The
                // async twin passes the same string, so the factory cannot tell the two variants
                // apart.
                Exception exception = ExceptionFactory("DeletePostSecondaryEventCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when the response repeats a header name,
            // because each name can be a key only once. Each header value is flattened with
            // ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the AsyncWithHttpInfo twin and drops its ApiResponse. Because the method is
        /// async, an ApiException for a null id is stored in the returned Task and surfaces when it
        /// is awaited, not at the call.
        /// </summary>
        public async System.Threading.Tasks.Task DeletePostSecondaryEventCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Builds the same DELETE as the blocking version but awaits CallApiAsync. Every exception,
        /// including the argument check before the first await and the one built by
        /// ExceptionFactory, reaches the caller through the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->DeletePostSecondaryEventCategoryDescriptorById");

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a fresh copy of the defaults for this call only. Two overlapping async
            // requests each mutate their own dictionary, not the configuration's.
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
            // The If-Match value is taken verbatim through ParameterToString. The caller supplies
            // the ETag, typically one read earlier from a GetById response's headers.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at request time, so setting Configuration.AccessToken between
                // calls switches credentials for every later request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The check runs after the await completes. A response the factory rejects therefore
            // faults the returned Task rather than throwing synchronously.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletePostSecondaryEventCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is null because a delete has no body to deserialize. Only the status code and
            // headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Blocking read of the deletes feed that returns only the deserialized list. The status
        /// code and headers are dropped, so use the WithHttpInfo form when paging totals or other
        /// headers matter.
        /// </summary>
        public  List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete> DeletesPostSecondaryEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> localVarResponse = DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the deletes feed with optional paging (offset, limit), change-version bounds and a
        /// totalCount flag. No argument is required, so there is no guard; each null argument is
        /// left out of the request entirely.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete> > DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty for this call.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/deletes";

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

            // Each pair list from ParameterToKeyValuePairs is appended in argument order. With
            // offset 50 and limit 25, queryParams holds the offset entry first and then the limit
            // entry. The empty first argument is the collection format passed for these scalar
            // values.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            // The change-version bounds are long?, so values beyond int range pass through
            // unchanged. Each bound is sent only if set, so either one can be given alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            // Only null is skipped. A totalCount of false is therefore still sent as an explicit
            // value rather than left out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            // The snapshot identifier is sent as a Snapshot-Identifier header, not a query value.
            // It is added with Add, so a default header of that exact name throws
            // ArgumentException here.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites rather than adds, so a stale default Authorization header is replaced
                // by the current bearer token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the feed operation's name, so a factory that inspects names
                // can treat this call differently from the item operations.
                Exception exception = ExceptionFactory("DeletesPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, so the cast to the declared list type is needed. The
            // body is deserialized whenever ExceptionFactory did not throw, whatever the status
            // code.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Async counterpart of the blocking deletes read. It awaits the full-response method and
        /// hands back only its Data list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>  DeletesPostSecondaryEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> localVarResponse = await DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same GET as the blocking deletes method, with the same optional query values
        /// and header. It awaits CallApiAsync, so a rejected response faults the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>> DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, so the Accept and Snapshot-Identifier additions
            // below stay local to this request.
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            // As in the blocking version, a false totalCount is still sent because only null
            // values are left out of queryParams.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            // Header, not query. The same duplicate-name rule as the blocking method applies to
            // the Add call.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking method, so the factory handles both variants
                // alike.
                Exception exception = ExceptionFactory("DeletesPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list type here must match the blocking method's, because both deserialize the
            // same feed into the same model.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>)));

        }

        /// <summary>
        /// Blocking list read that returns just the deserialized descriptors. Use the WithHttpInfo
        /// form to see the status code and headers as well.
        /// </summary>
        public  List<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> localVarResponse = GetPostSecondaryEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryEventCategoryDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the collection path with the same paging and change-version parameters as the
        /// feeds, plus postSecondaryEventCategoryDescriptorId. That int filter is sent as a query
        /// value when it is non-null.
        /// </summary>
        public ApiResponse< List<RalvoBexPostSecondaryEventCategoryDescriptor> > GetPostSecondaryEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the same path that PostPostSecondaryEventCategoryDescriptor posts to; here
            // it is read with GET.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            // A numeric filter sent in the query. It is separate from the string id that the ById
            // methods put into the item path.
            if (postSecondaryEventCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryEventCategoryDescriptorId", postSecondaryEventCategoryDescriptorId)); 
            // An optional header; when null, the request carries no Snapshot-Identifier at all.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The whole body is read as a list of descriptor models. An error response that passes
            // the factory still goes through Deserialize with this type.
            return new ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryEventCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryEventCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Async list read that awaits the full-response method and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>>  GetPostSecondaryEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> localVarResponse = await GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryEventCategoryDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors the blocking list method step for step. The difference is the awaited
        /// CallApiAsync, so validation and factory exceptions arrive through the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            // The filter is added after the paging and change-version values, keeping the same
            // query order as the blocking method.
            if (postSecondaryEventCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryEventCategoryDescriptorId", postSecondaryEventCategoryDescriptorId)); 
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Re-read on every call, so a token refreshed on the configuration between
                // requests takes effect here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast and type must stay in step with the blocking list method, since both read
            // the same collection resource.
            return new ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryEventCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryEventCategoryDescriptor>)));

        }

        /// <summary>
        /// Blocking read of one descriptor that returns Data only. The ETag needed for a later
        /// conditional update or delete is therefore only reachable through the WithHttpInfo form's
        /// headers.
        /// </summary>
        public  RalvoBexPostSecondaryEventCategoryDescriptor GetPostSecondaryEventCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> localVarResponse = GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Requires id, which fills {id} in the item path. It may also send If-None-Match and
        /// Snapshot-Identifier headers, each only when its argument is non-null.
        /// </summary>
        public ApiResponse< RalvoBexPostSecondaryEventCategoryDescriptor > GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->GetPostSecondaryEventCategoryDescriptorsById");

            // This item path is shared with the delete and put methods. Only the HTTP method
            // differs between them.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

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
            // Under HTTP conditional request rules, If-None-Match lets the server answer 304 Not
            // Modified when its current ETag matches. Such a response still goes to
            // ExceptionFactory and then to Deserialize below.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so a default header with the same name as either
            // makes this request throw ArgumentException before it is sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Only a non-empty token produces the header. An empty string is treated the same
                // as null here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryEventCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a single descriptor model. A 200 response carries the
            // descriptor; what other statuses yield depends on ExceptionFactory and Deserialize.
            return new ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryEventCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryEventCategoryDescriptor)));
            
        }

        /// <summary>
        /// Async single-item read that awaits the full-response method and returns only the
        /// descriptor.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexPostSecondaryEventCategoryDescriptor>  GetPostSecondaryEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> localVarResponse = await GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same request as the blocking GetById. A null id is reported through the returned Task,
        /// because the guard runs inside this async method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->GetPostSecondaryEventCategoryDescriptorsById");

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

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
            // The If-None-Match value is typically an ETag read from an earlier response's
            // headers. A null value makes the read unconditional.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking variant, so a name-based factory
                // cannot tell them apart.
                Exception exception = ExceptionFactory("GetPostSecondaryEventCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Status, flattened headers and the deserialized model come back together. The ETag,
            // when the server sends one, is found in the header dictionary.
            return new ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryEventCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryEventCategoryDescriptor)));

        }

        /// <summary>
        /// Blocking read of the keyChanges feed that returns only the deserialized list. Headers
        /// and status are dropped.
        /// </summary>
        public  List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange> KeyChangesPostSecondaryEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> localVarResponse = KeyChangesPostSecondaryEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the keyChanges feed with the same optional paging, change-version and totalCount
        /// values as the deletes feed. It has no required argument and no guard.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange> > KeyChangesPostSecondaryEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so the empty pathParams is passed through
            // unchanged.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            // Both change-version bounds are optional and independent. For example,
            // minChangeVersion 100 alone adds one query pair and no maxChangeVersion pair.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            // This header must not also be among the default headers, because Add rejects a key
            // that is already present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies the keyChanges feed.
                Exception exception = ExceptionFactory("KeyChangesPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of key-change records whenever the factory lets the
            // response through.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Async keyChanges read that awaits the full-response method and keeps its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>  KeyChangesPostSecondaryEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same GET as the blocking keyChanges method and awaits CallApiAsync.
        /// Exceptions reach the caller through the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>> KeyChangesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); 
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); 
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); 
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); 
            // A false totalCount is sent, not omitted, because only null values are skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); 
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("KeyChangesPostSecondaryEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The record type must match the blocking method's, since both read the same feed.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>)));

        }

        /// <summary>
        /// Blocking create that discards the ApiResponse. Success or failure is signalled only by
        /// whether an exception is thrown.
        /// </summary>
        public void PostPostSecondaryEventCategoryDescriptor (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor)
        {
             PostPostSecondaryEventCategoryDescriptorWithHttpInfo(postSecondaryEventCategoryDescriptor);
        }

        /// <summary>
        /// Requires a model and sends it as the JSON body of a POST to the collection path. Data in
        /// the result is always null, so only the status code and response headers come back.
        /// </summary>
        public ApiResponse<Object> PostPostSecondaryEventCategoryDescriptorWithHttpInfo (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor)
        {
            // verify the required parameter 'postSecondaryEventCategoryDescriptor' is set
            if (postSecondaryEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryEventCategoryDescriptor' when calling PostSecondaryEventCategoryDescriptorsApi->PostPostSecondaryEventCategoryDescriptor");

            // The collection path, with no placeholders. The new descriptor's identity comes from
            // the body, not the URL.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors";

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

            if (postSecondaryEventCategoryDescriptor != null && postSecondaryEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the model into the request body. CallApi then sends
                // that body with the content type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryEventCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is set last, after all per-request headers, and replaces any
                // default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the create operation's name and the raw response, and may turn
                // an error status into an exception.
                Exception exception = ExceptionFactory("PostPostSecondaryEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null because the response body is not deserialized for a create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Async create that awaits the full-response method. A null model faults the returned Task
        /// rather than throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task PostPostSecondaryEventCategoryDescriptorAsync (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor)
        {
             await PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(postSecondaryEventCategoryDescriptor);

        }

        /// <summary>
        /// Same POST as the blocking create, awaited through CallApiAsync. The model is serialized
        /// before the request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor)
        {
            // verify the required parameter 'postSecondaryEventCategoryDescriptor' is set
            if (postSecondaryEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryEventCategoryDescriptor' when calling PostSecondaryEventCategoryDescriptorsApi->PostPostSecondaryEventCategoryDescriptor");

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors";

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

            if (postSecondaryEventCategoryDescriptor != null && postSecondaryEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // Serialization happens before any network work, so an exception from Serialize
                // surfaces before a request is made.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryEventCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking create.
                Exception exception = ExceptionFactory("PostPostSecondaryEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status code and headers are returned; the body is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Blocking update that discards the ApiResponse. It throws when either id or the model is
        /// null, or when ExceptionFactory rejects the response.
        /// </summary>
        public void PutPostSecondaryEventCategoryDescriptor (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null)
        {
             PutPostSecondaryEventCategoryDescriptorWithHttpInfo(id, postSecondaryEventCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// Requires both id and model. The id selects the resource in the path and the model
        /// travels as the body. When given, If-Match makes the replacement conditional on the
        /// server's current ETag.
        /// </summary>
        public ApiResponse<Object> PutPostSecondaryEventCategoryDescriptorWithHttpInfo (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->PutPostSecondaryEventCategoryDescriptor");
            // verify the required parameter 'postSecondaryEventCategoryDescriptor' is set
            if (postSecondaryEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryEventCategoryDescriptor' when calling PostSecondaryEventCategoryDescriptorsApi->PutPostSecondaryEventCategoryDescriptor");

            // The same item path as GetById and delete; PUT replaces the descriptor stored there.
            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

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
            // A null ifMatch omits the header, so the update is sent without an ETag precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (postSecondaryEventCategoryDescriptor != null && postSecondaryEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized model becomes the whole request body. The id in the path and any
                // identifier inside the model are sent separately and are not compared here.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryEventCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the update operation's name along with the raw response.
                Exception exception = ExceptionFactory("PutPostSecondaryEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; a caller that needs the new ETag must look for it in the returned
            // header dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Async update that awaits the full-response method. Null arguments fault the returned
        /// Task.
        /// </summary>
        public async System.Threading.Tasks.Task PutPostSecondaryEventCategoryDescriptorAsync (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null)
        {
             await PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(id, postSecondaryEventCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Same PUT as the blocking update, awaited through CallApiAsync. Both argument guards run
        /// inside the async method, so their exceptions arrive through the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryEventCategoryDescriptorsApi->PutPostSecondaryEventCategoryDescriptor");
            // verify the required parameter 'postSecondaryEventCategoryDescriptor' is set
            if (postSecondaryEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryEventCategoryDescriptor' when calling PostSecondaryEventCategoryDescriptorsApi->PutPostSecondaryEventCategoryDescriptor");

            var path = "/ralvobex/postSecondaryEventCategoryDescriptors/{id}";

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
            // The If-Match header is added before the body is built. It is still subject to the
            // duplicate-name rule for default headers.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (postSecondaryEventCategoryDescriptor != null && postSecondaryEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized once per call. Later changes to the object after this
                // point do not affect the body already built.
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = postSecondaryEventCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking update.
                Exception exception = ExceptionFactory("PutPostSecondaryEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns the status code and flattened headers with null Data, exactly as the
            // blocking update does.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
