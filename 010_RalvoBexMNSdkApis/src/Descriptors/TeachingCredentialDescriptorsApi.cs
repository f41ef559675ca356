using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors 
{
    public class TeachingCredentialDescriptorsApi : ITeachingCredentialDescriptorsApi, RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The default factory returns null for every response, so no call throws from a response
        /// until a constructor replaces it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        public TeachingCredentialDescriptorsApi(String basePath)
        {
            // This builds a new Configuration for this instance, so its headers and token are not
            // shared with Configuration.Default.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration {
                BasePath = basePath
            };
            
            // Both constructors set the shared default factory, so responses are turned into
            // exceptions unless a caller sets ExceptionFactory to null or to another delegate.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        public TeachingCredentialDescriptorsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // A null argument binds this instance to the shared Configuration.Default, so changes
            // made through it, such as tokens or headers, reach every other instance bound the
            // same way.
            if (configuration == null)
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        public String GetBasePath()
        {
            // The base path is read from the ApiClient's RestClient, so it reflects whatever
            // client the Configuration currently holds.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        public RalvoBex.MN.Sdk.Client.Configuration Configuration {get; set;}
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed, because each call keeps one exception
                // and a multicast invocation would return only the last target's result.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is a view over the live DefaultHeader dictionary,
            // so later AddDefaultHeader calls show through it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Headers added here are copied into every later request, because each call starts its
            // header set from Configuration.DefaultHeader.
            this.Configuration.AddDefaultHeader(key, value);
        }
  
        
        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public void DeleteTeachingCredentialDescriptorById (string id, string ifMatch = null)
        {
             // The response is discarded; failures show up only through the exception the factory
             // throws.
             DeleteTeachingCredentialDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteTeachingCredentialDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->DeleteTeachingCredentialDescriptorById");
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each request starts from a copy of the default headers, so the headers added below
            // never change the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            // Dictionary.Add throws if DefaultHeader already holds an "Accept" entry, so that key
            // must be left out of the defaults.
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            // The id was already checked for null above, so this guard always passes here; the
            // value is filled into the {id} segment of the path.
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-Match carries the ETag from an earlier read, so the server can refuse the
                    // delete when another client has changed the record since then.
                    if (ifMatch != null) headerParams_.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization entry copied from the defaults, so a
                // configured token always wins, and an empty or null token sends no bearer header
                // at all.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            // The status code is taken before the factory runs, so it is kept in the result only
            // when no exception is thrown.
            int statusCode_ = (int) response_.StatusCode;
            
            // The factory sees the raw response and decides which status codes count as failures;
            // a null result means the call is treated as a success.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteTeachingCredentialDescriptorById", response_);
                if (exception != null) throw exception;
            }
            
            // A delete has no body, so Data is always null and only the status code and headers
            // are returned.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task DeleteTeachingCredentialDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The task finishes only after the request and the factory check, so awaiting it
             // surfaces the same exceptions as the synchronous form.
             await DeleteTeachingCredentialDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteTeachingCredentialDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->DeleteTeachingCredentialDescriptorById");
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The async form copies the default headers the same way, so concurrent calls do not
            // share a header dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // Same rule as the synchronous delete: the If-Match header is sent only when a
                    // tag is given.
                    if (ifMatch != null) headerParams_.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as above: a configured token replaces any default Authorization value.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteTeachingCredentialDescriptorById", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete> DeletesTeachingCredentialDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> localVarResponse = DeletesTeachingCredentialDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data is whatever the deserializer returns, which is not checked here and may be
             // null on an empty body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete> > DeletesTeachingCredentialDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This path lists records deleted within the change-version window, not live records.
            var path_ = "/ralvobex/teachingCredentialDescriptors/deletes";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             // Each optional filter is sent only when given, so a null value leaves the server's
             // own default in force instead of sending an empty parameter.
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min and max change versions bound a sync window; with, for example, min 100 and
            // max 200, only changes stamped 100 to 200 come back.
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // With totalCount true the count arrives in the Total-Count response header, which is
            // kept in the returned Headers dictionary.
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                    // The snapshot identifier is sent as a header, not a query parameter, so every
                    // page of a sync reads the same snapshot.
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            // The body is turned into a list of deletion records; the cast requires the
            // deserializer to return exactly that list type.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>) Configuration.ApiClient.Deserialize(response_, typeof(List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> DeletesTeachingCredentialDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> localVarResponse = await DeletesTeachingCredentialDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>>> DeletesTeachingCredentialDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/deletes";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             // The async form builds the same query in the same order as the synchronous one.
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>) Configuration.ApiClient.Deserialize(response_, typeof(List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>)));
        }
        
        /// <summary>
        /// The GET operation is used to retrieve teachingcredentialdescriptors. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="teachingCredentialDescriptorId">A unique identifier for a teachingcredentialdescriptors. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        public List<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>> localVarResponse = GetTeachingCredentialDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, teachingCredentialDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// The GET operation is used to retrieve teachingcredentialdescriptors. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="teachingCredentialDescriptorId">A unique identifier for a teachingcredentialdescriptors. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexTeachingCredentialDescriptor> > GetTeachingCredentialDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null)
        {
    
            // Without a filter this lists every record, in pages set by offset and limit; for
            // example, offset 50 with limit 25 asks for items 51 to 75.
            var path_ = "/ralvobex/teachingCredentialDescriptors";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters by the numeric descriptor key, which is separate from the string
            // resource id used in the path-based calls.
            if (teachingCredentialDescriptorId != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "teachingCredentialDescriptorId", teachingCredentialDescriptorId)); // query parameter
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            // Only the page asked for is returned; a caller walks further pages by raising offset.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialDescriptor>) Configuration.ApiClient.Deserialize(response_, typeof(List<RalvoBexTeachingCredentialDescriptor>)));
        }

        /// <summary>
        /// The GET operation is used to retrieve teachingcredentialdescriptors. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="teachingCredentialDescriptorId">A unique identifier for a teachingcredentialdescriptors. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>> localVarResponse = await GetTeachingCredentialDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, teachingCredentialDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// The GET operation is used to retrieve teachingcredentialdescriptors. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="teachingCredentialDescriptorId">A unique identifier for a teachingcredentialdescriptors. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTeachingCredentialDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>>> GetTeachingCredentialDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/teachingCredentialDescriptors";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Same filter rule as the synchronous list call.
            if (teachingCredentialDescriptorId != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "teachingCredentialDescriptorId", teachingCredentialDescriptorId)); // query parameter
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialDescriptor>) Configuration.ApiClient.Deserialize(response_, typeof(List<RalvoBexTeachingCredentialDescriptor>)));
        }
        
        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>RalvoBexTeachingCredentialDescriptor</returns>
        public RalvoBexTeachingCredentialDescriptor GetTeachingCredentialDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor> localVarResponse = GetTeachingCredentialDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>ApiResponse of RalvoBexTeachingCredentialDescriptor</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< RalvoBexTeachingCredentialDescriptor > GetTeachingCredentialDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->GetTeachingCredentialDescriptorsById");
    
            // The {id} placeholder is replaced with the id when the request is sent.
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-None-Match lets the server answer "not modified" when the tag still
                    // matches; what Data holds then depends on the deserializer and the factory.
                    if (ifNoneMatch != null) headerParams_.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        // The snapshot header lets this single read match the snapshot used by a list sync.
        if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTeachingCredentialDescriptorsById", response_);
                if (exception != null) throw exception;
            }
            // The ETag for later If-Match use comes back in the returned Headers dictionary.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTeachingCredentialDescriptor) Configuration.ApiClient.Deserialize(response_, typeof(RalvoBexTeachingCredentialDescriptor)));
        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of RalvoBexTeachingCredentialDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor> localVarResponse = await GetTeachingCredentialDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// A specific teachingcredentialdescriptor, identified by 'id'. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexTeachingCredentialDescriptor)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->GetTeachingCredentialDescriptorsById");
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // Same conditional-read rule as the synchronous form.
                    if (ifNoneMatch != null) headerParams_.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTeachingCredentialDescriptorsById", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTeachingCredentialDescriptor) Configuration.ApiClient.Deserialize(response_, typeof(RalvoBexTeachingCredentialDescriptor)));
        }
        
        /// <summary>
        /// Retrieves the change versions for the natural key columns (such as foreign keys) that changed. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange> KeyChangesTeachingCredentialDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> localVarResponse = KeyChangesTeachingCredentialDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves the change versions for the natural key columns (such as foreign keys) that changed. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange> > KeyChangesTeachingCredentialDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This path reports records whose natural-key values changed, so a sync can re-key its
            // copies.
            var path_ = "/ralvobex/teachingCredentialDescriptors/keyChanges";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            // Each entry describes a key change; the cast requires the deserializer to return
            // exactly this list type.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response_, typeof(List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves the change versions for the natural key columns (such as foreign keys) that changed. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> KeyChangesTeachingCredentialDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> localVarResponse = await KeyChangesTeachingCredentialDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the change versions for the natural key columns (such as foreign keys) that changed. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier of the Snapshot for which results should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>>> KeyChangesTeachingCredentialDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/keyChanges";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
             if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                    if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTeachingCredentialDescriptors", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response_, typeof(List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>)));
        }
        
        /// <summary>
        /// The POST operation can be used to create or update teachingcredentialdescriptors. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the teachingcredentialdescriptors already exists in the database by doing a search using a naturally unique combination of data elements called a \&quot;Locator Key\&quot;.  If the resource does not exist, the web service will save the new resource and assign a unique web service \&quot;id\&quot;. If the resource already exists based on the \&quot;Locator Key\&quot; matching criteria, the web service will update the existing resource keeping the same unique web service \&quot;id\&quot; while updating the matched resource\&#x27;s
        /// \&#x27;Property Value(s)\&#x27; with the information provided.  This operation supports Optimistic Concurrency. Upon a successful POST operation, a \&quot;ETag\&quot; header is returned.
        /// Please note that while the API supports deep inserts/updates, it is NOT considered a RESTful approach. 
        /// Locator Reference Data
        /// The following properties are included in the Locator Key used to identify existing records during update operations:
        /// CodeValue
        /// Namespace
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource.</param>
        /// <returns></returns>
        public void PostTeachingCredentialDescriptor (RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor)
        {
             // Success can mean either a create or an update, matched on the CodeValue and
             // Namespace key; the outcome shows only in the status code, which this form throws
             // away.
             PostTeachingCredentialDescriptorWithHttpInfo(teachingCredentialDescriptor);
        }

        /// <summary>
        /// The POST operation can be used to create or update teachingcredentialdescriptors. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the teachingcredentialdescriptors already exists in the database by doing a search using a naturally unique combination of data elements called a \&quot;Locator Key\&quot;.  If the resource does not exist, the web service will save the new resource and assign a unique web service \&quot;id\&quot;. If the resource already exists based on the \&quot;Locator Key\&quot; matching criteria, the web service will update the existing resource keeping the same unique web service \&quot;id\&quot; while updating the matched resource\&#x27;s
        /// \&#x27;Property Value(s)\&#x27; with the information provided.  This operation supports Optimistic Concurrency. Upon a successful POST operation, a \&quot;ETag\&quot; header is returned.
        /// Please note that while the API supports deep inserts/updates, it is NOT considered a RESTful approach. 
        /// Locator Reference Data
        /// The following properties are included in the Locator Key used to identify existing records during update operations:
        /// CodeValue
        /// Namespace
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostTeachingCredentialDescriptorWithHttpInfo (RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor)
        {
            // verify the required parameter 'teachingCredentialDescriptor' is set
            if (teachingCredentialDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'teachingCredentialDescriptor' when calling TeachingCredentialDescriptorsApi->PostTeachingCredentialDescriptor");
    
            // POST goes to the collection path with no id, because the server picks the record by
            // its locator key.
            var path_ = "/ralvobex/teachingCredentialDescriptors";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            // The model is always serialized to JSON here, since the null check above rules out a
            // null model.
            if (teachingCredentialDescriptor != null && teachingCredentialDescriptor.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(teachingCredentialDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = teachingCredentialDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as the other calls: a non-empty token replaces any default
                // Authorization header.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTeachingCredentialDescriptor", response_);
                if (exception != null) throw exception;
            }
            
            // The new ETag comes back in Headers; this form returns no body.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The POST operation can be used to create or update teachingcredentialdescriptors. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the teachingcredentialdescriptors already exists in the database by doing a search using a naturally unique combination of data elements called a \&quot;Locator Key\&quot;.  If the resource does not exist, the web service will save the new resource and assign a unique web service \&quot;id\&quot;. If the resource already exists based on the \&quot;Locator Key\&quot; matching criteria, the web service will update the existing resource keeping the same unique web service \&quot;id\&quot; while updating the matched resource\&#x27;s
        /// \&#x27;Property Value(s)\&#x27; with the information provided.  This operation supports Optimistic Concurrency. Upon a successful POST operation, a \&quot;ETag\&quot; header is returned.
        /// Please note that while the API supports deep inserts/updates, it is NOT considered a RESTful approach. 
        /// Locator Reference Data
        /// The following properties are included in the Locator Key used to identify existing records during update operations:
        /// CodeValue
        /// Namespace
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PostTeachingCredentialDescriptorAsync (RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor)
        {
             // Awaiting here surfaces the factory's exception the same way as the synchronous
             // POST.
             await PostTeachingCredentialDescriptorAsyncWithHttpInfo(teachingCredentialDescriptor);

        }

        /// <summary>
        /// The POST operation can be used to create or update teachingcredentialdescriptors. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an HTTP 400 (Bad Request). The web service will identify whether the teachingcredentialdescriptors already exists in the database by doing a search using a naturally unique combination of data elements called a \&quot;Locator Key\&quot;.  If the resource does not exist, the web service will save the new resource and assign a unique web service \&quot;id\&quot;. If the resource already exists based on the \&quot;Locator Key\&quot; matching criteria, the web service will update the existing resource keeping the same unique web service \&quot;id\&quot; while updating the matched resource\&#x27;s
        /// \&#x27;Property Value(s)\&#x27; with the information provided.  This operation supports Optimistic Concurrency. Upon a successful POST operation, a \&quot;ETag\&quot; header is returned.
        /// Please note that while the API supports deep inserts/updates, it is NOT considered a RESTful approach. 
        /// Locator Reference Data
        /// The following properties are included in the Locator Key used to identify existing records during update operations:
        /// CodeValue
        /// Namespace
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostTeachingCredentialDescriptorAsyncWithHttpInfo (RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor)
        {
            // verify the required parameter 'teachingCredentialDescriptor' is set
            if (teachingCredentialDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'teachingCredentialDescriptor' when calling TeachingCredentialDescriptorsApi->PostTeachingCredentialDescriptor");
    
            var path_ = "/ralvobex/teachingCredentialDescriptors";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            // Same serialization rule as the synchronous POST.
            if (teachingCredentialDescriptor != null && teachingCredentialDescriptor.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(teachingCredentialDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = teachingCredentialDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTeachingCredentialDescriptor", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <summary>
        /// The PUT operation is used to update teachingcredentialdescriptors by identifier. If the \&quot;id\&quot; attribute does not exist in the request, a \&quot;400 Bad Request\&quot; response will be returned.     This operation supports Optimistic Concurrency. An \&quot;If-Match\&quot; header should be supplied with the most recently obtained \&quot;ETag\&quot; value. If the resource has been updated by another client, then a \&quot;412 Precondition Failed\&quot; response will be returned. This informs the client that the resource to replace does not match the version expected by the client. In this case, the client should fetch the most current resource and verify that the changes still apply, then retry the PUT operation using the new \&quot;ETag\&quot; value obtained with the GET.
        /// REST Identifier Reference Data
        /// The following properties should be included in the URL as part of the \&quot;id\&quot;.  Their JSON properties will be ignored if passed in the body of the request.
        /// id
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public void PutTeachingCredentialDescriptor (string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null)
        {
             // An update that fails because another client changed the record, when ifMatch was
             // given, reaches the caller as the factory's exception.
             PutTeachingCredentialDescriptorWithHttpInfo(id, teachingCredentialDescriptor, ifMatch);
        }

        /// <summary>
        /// The PUT operation is used to update teachingcredentialdescriptors by identifier. If the \&quot;id\&quot; attribute does not exist in the request, a \&quot;400 Bad Request\&quot; response will be returned.     This operation supports Optimistic Concurrency. An \&quot;If-Match\&quot; header should be supplied with the most recently obtained \&quot;ETag\&quot; value. If the resource has been updated by another client, then a \&quot;412 Precondition Failed\&quot; response will be returned. This informs the client that the resource to replace does not match the version expected by the client. In this case, the client should fetch the most current resource and verify that the changes still apply, then retry the PUT operation using the new \&quot;ETag\&quot; value obtained with the GET.
        /// REST Identifier Reference Data
        /// The following properties should be included in the URL as part of the \&quot;id\&quot;.  Their JSON properties will be ignored if passed in the body of the request.
        /// id
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutTeachingCredentialDescriptorWithHttpInfo (string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->PutTeachingCredentialDescriptor");
            // verify the required parameter 'teachingCredentialDescriptor' is set
            if (teachingCredentialDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'teachingCredentialDescriptor' when calling TeachingCredentialDescriptorsApi->PutTeachingCredentialDescriptor");
    
            // The record is chosen by the id in the path; an id inside the body is ignored.
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // Without If-Match the PUT is applied whatever the current version, so edits
                    // from other clients can be overwritten.
                    if (ifMatch != null) headerParams_.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both the id and the model were checked for null above, so the model is always
            // serialized here.
            if (teachingCredentialDescriptor != null && teachingCredentialDescriptor.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(teachingCredentialDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = teachingCredentialDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTeachingCredentialDescriptor", response_);
                if (exception != null) throw exception;
            }
            
            // Read the new ETag from Headers before making a further guarded update.
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The PUT operation is used to update teachingcredentialdescriptors by identifier. If the \&quot;id\&quot; attribute does not exist in the request, a \&quot;400 Bad Request\&quot; response will be returned.     This operation supports Optimistic Concurrency. An \&quot;If-Match\&quot; header should be supplied with the most recently obtained \&quot;ETag\&quot; value. If the resource has been updated by another client, then a \&quot;412 Precondition Failed\&quot; response will be returned. This informs the client that the resource to replace does not match the version expected by the client. In this case, the client should fetch the most current resource and verify that the changes still apply, then retry the PUT operation using the new \&quot;ETag\&quot; value obtained with the GET.
        /// REST Identifier Reference Data
        /// The following properties should be included in the URL as part of the \&quot;id\&quot;.  Their JSON properties will be ignored if passed in the body of the request.
        /// id
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PutTeachingCredentialDescriptorAsync (string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null)
        {
             // Same concurrency rule as the synchronous PUT.
             await PutTeachingCredentialDescriptorAsyncWithHttpInfo(id, teachingCredentialDescriptor, ifMatch);

        }

        /// <summary>
        /// The PUT operation is used to update teachingcredentialdescriptors by identifier. If the \&quot;id\&quot; attribute does not exist in the request, a \&quot;400 Bad Request\&quot; response will be returned.     This operation supports Optimistic Concurrency. An \&quot;If-Match\&quot; header should be supplied with the most recently obtained \&quot;ETag\&quot; value. If the resource has been updated by another client, then a \&quot;412 Precondition Failed\&quot; response will be returned. This informs the client that the resource to replace does not match the version expected by the client. In this case, the client should fetch the most current resource and verify that the changes still apply, then retry the PUT operation using the new \&quot;ETag\&quot; value obtained with the GET.
        /// REST Identifier Reference Data
        /// The following properties should be included in the URL as part of the \&quot;id\&quot;.  Their JSON properties will be ignored if passed in the body of the request.
        /// id
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="teachingCredentialDescriptor">The JSON representation of the \&quot;teachingcredentialdescriptors\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutTeachingCredentialDescriptorAsyncWithHttpInfo (string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialDescriptorsApi->PutTeachingCredentialDescriptor");
            // verify the required parameter 'teachingCredentialDescriptor' is set
            if (teachingCredentialDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'teachingCredentialDescriptor' when calling TeachingCredentialDescriptorsApi->PutTeachingCredentialDescriptor");
    
            var path_ = "/ralvobex/teachingCredentialDescriptors/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
    
            if (id != null) pathParams_.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // Same If-Match rule as the synchronous PUT.
                    if (ifMatch != null) headerParams_.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (teachingCredentialDescriptor != null && teachingCredentialDescriptor.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(teachingCredentialDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = teachingCredentialDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response_ = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode_ = (int) response_.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTeachingCredentialDescriptor", response_);
                if (exception != null) throw exception;
            }
            
            return new RalvoBex.MN.Sdk.Client.ApiResponse<Object>(statusCode_,
                response_.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
}
}
