using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using System.Net;
#pragma warning disable 1591

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public class DisciplineIncidentParticipationCodeDescriptorsApi : IDisciplineIncidentParticipationCodeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This initial delegate returns null for every response, so no exception would be raised,
        /// but both constructors replace it with Configuration.DefaultExceptionFactory before any
        /// call can run. An instance therefore starts out checking responses unless a caller later
        /// sets ExceptionFactory to something else or to null.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        public DisciplineIncidentParticipationCodeDescriptorsApi(string basePath)
        {
            // Each instance built from a base path gets its own new Configuration. Header or token
            // changes made through this instance do not reach other instances or
            // Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // This is set after Configuration so the object is fully usable when the constructor
            // returns. Without it, the field initializer's null-returning delegate would let every
            // failed response pass silently.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public DisciplineIncidentParticipationCodeDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument, which is also the default, selects the shared
            // Configuration.Default. Any instance created this way shares its headers, token and
            // ApiClient with every other instance on the default, so changing one changes them
            // all.
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This has the same effect as in the other constructor. Any error handling a caller
            // wants to replace must be assigned after construction, because this line always
            // overwrites the initial value.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        public String GetBasePath()
        {
            // The base path is read from the RestClient that actually sends requests, not from
            // Configuration.BasePath. What it returns is the URL the calls really use. It throws
            // NullReferenceException if the ApiClient, its RestClient or the BaseUrl is null.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request reads DefaultHeader, AccessToken and ApiClient from this object at call
        /// time. Replacing it, or changing its members, affects all later calls on this instance,
        /// including async calls that have not yet built their headers.
        /// </summary>
        public Sdk.Client.Configuration Configuration {get; set;}

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Every request method reads this getter after the response arrives. If a second
                // handler was combined in with += or Delegate.Combine, the getter throws
                // InvalidOperationException at that point, after the HTTP request has already been
                // sent. That means a DELETE, POST or PUT may already have taken effect on the
                // server. Only a single-target delegate or null may be assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This is thrown from the getter, not the setter, so a multicast assignment
                    // itself succeeds and the failure only appears on the next API call.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assigning null turns off status checking entirely. Each method then skips its
            // exception step and returns an ApiResponse for any status code, including failures,
            // so callers must inspect StatusCode themselves.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Later changes
            // to Configuration.DefaultHeader show through the returned view, but the view itself
            // cannot be modified.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This goes straight to the configuration, so the header is added for every API object
            // sharing this Configuration, not only this one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///  
        /// 
        /// 
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteDisciplineIncidentParticipationCodeDescriptorById (string id, string ifMatch = null)
        {
             // The response, with its status code and headers, is discarded. Failures surface only
             // as exceptions from the exception factory, and if that factory is null a failed
             // delete returns normally.
             DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// 
        /// 
        /// 
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->DeleteDisciplineIncidentParticipationCodeDescriptorById");

            // The {id} placeholder is filled from pathParams under the key "id". The key spelled
            // here and the one added to pathParams below must match, or the placeholder is left
            // unfilled.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy, so the headers added below never alter
            // Configuration.DefaultHeader. Because later lines use Add, a default header named
            // Accept or If-Match would make Add throw ArgumentException for a duplicate key before
            // the request is sent. Authorization is set with the indexer instead, so it replaces
            // any default value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is chosen even though a DELETE carries no body. It is passed to
            // CallApi along with the null postBody.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is added. In that case the server's choice of
            // response format is not constrained by this call.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // The null check always passes here because the guard above has already rejected a
            // null id. The value still goes through ParameterToString before being placed into the
            // path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. With it, the server can refuse the delete when the
            // resource's current tag differs from this value. Without it, the delete is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the exception factory runs. It is kept in the returned
            // ApiResponse when the factory produces no exception.
            int statusCode = (int) response.StatusCode;

            // When the factory is null this whole check is skipped, so any status, including 4xx
            // and 5xx, is returned as a normal result.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same string used by the async form, so a
                // shared factory cannot tell the sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentParticipationCodeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Header names must be distinct: ToDictionary throws ArgumentException if the response
            // repeats a header name. Each header value is flattened to a string, and the data slot
            // is null because a delete returns no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///  
        /// 
        /// 
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the full form and drops its ApiResponse. Like the sync form, it reports
             // failure only by throwing from the exception factory.
             await DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// 
        /// 
        /// 
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->DeleteDisciplineIncidentParticipationCodeDescriptorById");

            // This is the same path template as the sync delete. Both must change together or the
            // two forms will target different resources.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a fresh copy per call, so concurrent async calls on one instance do not
            // share or corrupt header dictionaries. It also has the same duplicate-key rule for
            // Accept and If-Match against the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // As in the sync form, a content type is computed for a request that has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // The id is known to be non-null here because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This works as a conditional delete only when a tag is supplied; otherwise the server
            // gets no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after the await completes, from the finished response.
            int statusCode = (int) response.StatusCode;

            // A null factory turns off the check, so the task completes successfully whatever the
            // status.
            if (ExceptionFactory != null)
            {
                // The operation name is identical to the sync form's.
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentParticipationCodeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A repeated header name makes ToDictionary throw, faulting the task even if the
            // delete succeeded on the server.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The
        /// DELETE operation is used to delete an existing resource by identifier. If the
        /// resource doesn&#39;t exist, an error will result (the resource will not be
        /// found). If the resource is successfully deleted, an HTTP status of 200 (OK) will be returned; there is no response body.
        ///  
        /// NOTE: The new &#39;changes&#39; query capability represents all the &quot;what&quot;
        /// changed, not &quot;how&quot; it changed.  The &quot;how&quot; a record changed could result in
        /// numerous changes such as deletions, new primary keys or creation of new records (resulting in
        /// new ids).  In an update operation to resource X, it is possible that the original record
        /// may result in a deletion if that original record violates a uniqueness
        /// constraint.  In which case, a typical update operation would then indicate a deleted resource and a new
        /// resource to be inserted (with different a primary key/id).
        ///  
        /// ### GET by Change Version
        /// 
        /// The Change Query feature introduces new parameters (minChangeVersion and
        /// maxChangeVersion) that can be used as &#39;where&#39; clause filters.
        ///  
        /// ### GET deleted Resources by ID and Change Query
        /// 
        /// The result set includes all deleted resources with their resource id (Guid)
        /// values.  It also includes the &#39;deleted&#39; date allowing clients to determine when a resource has been deleted.
        /// MinChangeVersion and MaxChangeVersion filters are available to filter the results based on the &#39;New ChangeVersion&#39;
        ///  (the new ChangeVersion) attribute.
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete> DeletesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is kept. Response headers, including Total-Count when totalCount is true,
             // are lost, so callers who need the count must use the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> localVarResponse = DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data is whatever Deserialize produced and can be null, for example when the body is
             // empty.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The
        /// DELETE operation is used to delete an existing resource by identifier. If the
        /// resource doesn&#39;t exist, an error will result (the resource will not be
        /// found). If the resource is successfully deleted, an HTTP status of 200 (OK) will be returned; there is no response body.
        /// 
        /// NOTE: The new &#39;changes&#39; query capability represents all the &quot;what&quot;
        /// changed, not &quot;how&quot; it changed.  The &quot;how&quot; a record changed could result in
        /// numerous changes such as deletions, new primary keys or creation of new records (resulting in
        /// new ids).  In an update operation to resource X, it is possible that the original record
        /// may result in a deletion if that original record violates a uniqueness
        /// constraint.  In which case, a typical update operation would then indicate a deleted resource and a new
        /// resource to be inserted (with different a primary key/id).
        /// 
        /// ### GET by Change Version
        ///
        /// The Change Query feature introduces new parameters (minChangeVersion and
        /// maxChangeVersion) that can be used as &#39;where&#39; clause filters.
        /// 
        /// ### GET deleted Resources by ID and Change Query
        ///
        /// The result set includes all deleted resources with their resource id (Guid)
        /// values.  It also includes the &#39;deleted&#39; date allowing clients to determine when a resource has been deleted.
        /// MinChangeVersion and MaxChangeVersion filters are available to filter the results based on the &#39;New ChangeVersion&#39;
        ///  (the new ChangeVersion) attribute.
        ///
        ///.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The literal "deletes" segment is part of the path, not a {id} placeholder, so
            // pathParams stays empty for this call.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Only Accept and Snapshot-Identifier are added with Add below, so a default header
            // with either name would make Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // GET requests carry no body, but the content type is still chosen and passed to
            // CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging and filter value is added only when non-null. An omitted value leaves
            // the server's own default in effect rather than sending zero or false. For example,
            // offset 100 with limit 25 asks for items 101 through 125.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower and upper change-version bounds are independent. Either can be sent alone,
            // and the client does not check that the minimum is no greater than the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is still sent, because only null is skipped, so totalCount=false
            // explicitly asks the server to leave out the Total-Count header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot context is sent as a header, not as a query parameter like the filters
            // above. An empty string is non-null and is therefore still sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is kept so a caller of the WithHttpInfo form can read the status when no
            // exception is raised.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error response still reaches Deserialize below. The body of an
            // error is then read as a list of deleted-record entries.
            if (ExceptionFactory != null)
            {
                // This name matches the async form.
                Exception exception = ExceptionFactory("DeletesDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast is unchecked at compile time: a null from Deserialize passes through, while
            // any other type throws InvalidCastException. Headers are kept here, so Total-Count
            // can be read from this result.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The
        /// DELETE operation is used to delete an existing resource by identifier. If the
        /// resource doesn&#39;t exist, an error will result (the resource will not be
        /// found). If the resource is successfully deleted, an HTTP status of 200 (OK) will be returned; there is no response body.
        ///  
        /// NOTE: The new &#39;changes&#39; query capability represents all the &quot;what&quot;
        /// changed, not &quot;how&quot; it changed.  The &quot;how&quot; a record changed could result in
        /// numerous changes such as deletions, new primary keys or creation of new records (resulting in
        /// new ids).  In an update operation to resource X, it is possible that the original record
        /// may result in a deletion if that original record violates a uniqueness
        /// constraint.  In which case, a typical update operation would then indicate a deleted resource and a new
        /// resource to be inserted (with different a primary key/id).
        ///  
        /// ### GET by Change Version
        /// 
        /// The Change Query feature introduces new parameters (minChangeVersion and
        /// maxChangeVersion) that can be used as &#39;where&#39; clause filters.
        ///  
        /// ### GET deleted Resources by ID and Change Query
        /// 
        /// The result set includes all deleted resources with their resource id (Guid)
        /// values.  It also includes the &#39;deleted&#39; date allowing clients to determine when a resource has been deleted.
        /// MinChangeVersion and MaxChangeVersion filters are available to filter the results based on the &#39;New ChangeVersion&#39;
        ///  (the new ChangeVersion) attribute.
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; Total-Count and other headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> localVarResponse = await DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // This can be null when nothing is deserialized.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The
        /// DELETE operation is used to delete an existing resource by identifier. If the
        /// resource doesn&#39;t exist, an error will result (the resource will not be
        /// found). If the resource is successfully deleted, an HTTP status of 200 (OK) will be returned; there is no response body.
        /// 
        /// NOTE: The new &#39;changes&#39; query capability represents all the &quot;what&quot;
        /// changed, not &quot;how&quot; it changed.  The &quot;how&quot; a record changed could result in
        /// numerous changes such as deletions, new primary keys or creation of new records (resulting in
        /// new ids).  In an update operation to resource X, it is possible that the original record
        /// may result in a deletion if that original record violates a uniqueness
        /// constraint.  In which case, a typical update operation would then indicate a deleted resource and a new
        /// resource to be inserted (with different a primary key/id).
        /// 
        /// ### GET by Change Version
        ///
        /// The Change Query feature introduces new parameters (minChangeVersion and
        /// maxChangeVersion) that can be used as &#39;where&#39; clause filters.
        /// 
        /// ### GET deleted Resources by ID and Change Query
        ///
        /// The result set includes all deleted resources with their resource id (Guid)
        /// values.  It also includes the &#39;deleted&#39; date allowing clients to determine when a resource has been deleted.
        /// MinChangeVersion and MaxChangeVersion filters are available to filter the results based on the &#39;New ChangeVersion&#39;
        ///  (the new ChangeVersion) attribute.
        ///
        ///.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This must stay identical to the sync deletes path.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy per call. Default headers named Accept or Snapshot-Identifier clash
            // with the Add calls below.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is selected for a bodyless GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null values are left out so the server applies its defaults. Zero is non-null and is
            // sent as-is.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The bounds are not checked against each other here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly; only null is left out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, not a query parameter. It is sent whenever non-null, including an empty
            // string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read once the awaited call has finished.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error bodies reach deserialization.
            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync form.
                Exception exception = ExceptionFactory("DeletesDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // A repeated response header name faults the task through ToDictionary, and a wrong
            // deserialized type faults it through the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>)));
            
        }


        /// <summary>
        /// Retrieves specific resources identified by a set of  optional search parameters.The GET operation (list action) is used to retrieve one or more resources based on an item&#39;s URI and optional identifier. Optional query parameters are provided for result filtering and paging of data. Additional query parameters may also be supported by specific resources to further filter the result set based on that resource&#39;s needs. Invalid query parameters will result in a 400 (Invalid Request) response.
        ///  
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineIncidentParticipationCodeDescriptor&gt;</returns>
        public List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Headers, and so Total-Count, are discarded; only the deserialized list is returned.
             ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> localVarResponse = GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disciplineIncidentParticipationCodeDescriptorId, snapshotIdentifier);
             // This may be null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources identified by a set of  optional search parameters.The GET operation (list action) is used to retrieve one or more resources based on an item&#39;s URI and optional identifier. Optional query parameters are provided for result filtering and paging of data. Additional query parameters may also be supported by specific resources to further filter the result set based on that resource&#39;s needs. Invalid query parameters will result in a 400 (Invalid Request) response.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineIncidentParticipationCodeDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the collection path with no placeholder. Filters travel only in the query
            // string.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call. Default Accept or Snapshot-Identifier entries collide with the Add
            // calls below.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is chosen although no body is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result leaves Accept off the request.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is sent only when non-null. With none set, the request asks for the
            // unfiltered collection under the server's default paging.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds may be used alone or together, and their order is not checked
            // here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly to suppress Total-Count.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This integer filter is a separate value from the string resource id used by the
            // by-id methods. It goes in the query string, not the path.
            if (disciplineIncidentParticipationCodeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineIncidentParticipationCodeDescriptorId", disciplineIncidentParticipationCodeDescriptorId)); // query parameter
            // A header, sent whenever non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is kept in the response when no exception is raised.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error body is deserialized as a descriptor list.
            if (ExceptionFactory != null)
            {
                // This name is shared with the async form.
                Exception exception = ExceptionFactory("GetDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list may be null or empty. Any other deserialized type throws on the cast, and
            // repeated header names throw in ToDictionary.
            return new ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources identified by a set of  optional search parameters.The GET operation (list action) is used to retrieve one or more resources based on an item&#39;s URI and optional identifier. Optional query parameters are provided for result filtering and paging of data. Additional query parameters may also be supported by specific resources to further filter the result set based on that resource&#39;s needs. Invalid query parameters will result in a 400 (Invalid Request) response.
        ///  
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineIncidentParticipationCodeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned; response headers are dropped.
             ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> localVarResponse = await GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disciplineIncidentParticipationCodeDescriptorId, snapshotIdentifier);
             // This may be null.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources identified by a set of  optional search parameters.The GET operation (list action) is used to retrieve one or more resources based on an item&#39;s URI and optional identifier. Optional query parameters are provided for result filtering and paging of data. Additional query parameters may also be supported by specific resources to further filter the result set based on that resource&#39;s needs. Invalid query parameters will result in a 400 (Invalid Request) response.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineIncidentParticipationCodeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null)
        {

            // This must match the sync collection path.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call; the same duplicate-key rule for Accept and Snapshot-Identifier
            // applies.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is chosen for a bodyless request.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null values are sent. Zero and false are real values and are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Bounds are not compared with each other here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false explicitly asks for no Total-Count.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // An integer filter in the query string, distinct from the string id of the by-id
            // methods.
            if (disciplineIncidentParticipationCodeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineIncidentParticipationCodeDescriptorId", disciplineIncidentParticipationCodeDescriptorId)); // query parameter
            // A header, sent when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after completion.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through.
            if (ExceptionFactory != null)
            {
                // This matches the sync operation name.
                Exception exception = ExceptionFactory("GetDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // A null Data passes the cast; any other type makes the task fault.
            return new ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        ///  
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>RalvoBexDisciplineIncidentParticipationCodeDescriptor</returns>
        public RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Headers are dropped. An ETag the caller might want for a later If-Match is
             // available only through the WithHttpInfo form.
             ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> localVarResponse = GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // This can be null, for example when the response has no body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisciplineIncidentParticipationCodeDescriptor</returns>
        public ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->GetDisciplineIncidentParticipationCodeDescriptorsById");

            // {id} is filled from pathParams below.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call. Accept, If-None-Match and Snapshot-Identifier are added with Add,
            // so defaults with those names would throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Chosen although no body is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // Always non-null here because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under standard HTTP, a tag that still matches lets the server answer 304 Not
            // Modified with no body. Data then comes from an empty response, subject to what the
            // exception factory does with that status.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot context goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is what tells a 304 apart from a 200 when no exception is raised.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a not-found or error body is deserialized as a descriptor.
            if (ExceptionFactory != null)
            {
                // This name matches the async form.
                Exception exception = ExceptionFactory("GetDisciplineIncidentParticipationCodeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A null Data passes the cast. Headers, including any ETag, are kept in this result.
            return new ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncidentParticipationCodeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncidentParticipationCodeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        ///  
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of RalvoBexDisciplineIncidentParticipationCodeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; headers such as the ETag are lost.
             ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> localVarResponse = await GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // This can be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// 
        /// 
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineIncidentParticipationCodeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->GetDisciplineIncidentParticipationCodeDescriptorsById");

            // This must match the sync by-id path.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call; the duplicate-key rule applies to Accept, If-None-Match and
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Chosen for a bodyless GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // Always non-null here because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional fetch; a matching tag can bring a 304 with no body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A header, sent when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after the await.
            int statusCode = (int) response.StatusCode;

            // A null factory passes every status through.
            if (ExceptionFactory != null)
            {
                // This matches the sync name.
                Exception exception = ExceptionFactory("GetDisciplineIncidentParticipationCodeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A null Data passes the cast; a wrong type faults the task.
            return new ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncidentParticipationCodeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncidentParticipationCodeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves change version and key value information used by XML detectors.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange> KeyChangesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is kept; Total-Count is dropped with the other headers.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> localVarResponse = KeyChangesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // This may be null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version and key value information used by XML detectors.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // "keyChanges" is a literal segment; no path parameters are used.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call. Accept and Snapshot-Identifier defaults would collide with Add.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Chosen although there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null paging values are sent. For example, offset 0 with limit 50 asks for
            // the first 50 entries.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either bound may be sent alone, and their order is not checked.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false explicitly suppresses Total-Count.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, not a query parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is kept in the result when no exception is raised.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error bodies reach Deserialize.
            if (ExceptionFactory != null)
            {
                // This matches the async name.
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list may be null. Repeated header names throw in ToDictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version and key value information used by XML detectors.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> localVarResponse = await KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // This may be null.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version and key value information used by XML detectors.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion range (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion range (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot context in which a request is made (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This must equal the sync keyChanges path.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call; the same duplicate-key rule applies.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Chosen for a bodyless GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null values are left out; zero is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // No ordering check between the bounds.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, sent whenever non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after completion.
            int statusCode = (int) response.StatusCode;

            // A null factory accepts every status.
            if (ExceptionFactory != null)
            {
                // This matches the sync name.
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidentParticipationCodeDescriptors", response);
                if (exception != null) throw exception;
            }

            // A null Data passes the cast; any other type faults the task.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>)));
            
        }


        /// <summary>
        /// Adds or updates a resource if the resource doesn&#39;t exist, using
        /// client-supplied (client-assigned) resource ids.  The PUT operation is used to update
        /// a resource by identifier if resource already is exists. If the resource doesn&#39;t
        /// exist, the resource is created using the identifier provided.  If the resource does
        /// exist, its fields are updated by the request body.
        ///  .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostDisciplineIncidentParticipationCodeDescriptor (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor)
        {
             // The result is discarded. Headers the server returns on create or update, such as a
             // location or tag, are reachable only through the WithHttpInfo form.
             PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(disciplineIncidentParticipationCodeDescriptor);
        }

        /// <summary>
        /// Adds or updates a resource if the resource doesn&#39;t exist, using
        /// client-supplied (client-assigned) resource ids.  The PUT operation is used to update
        /// a resource by identifier if resource already is exists. If the resource doesn&#39;t
        /// exist, the resource is created using the identifier provided.  If the resource does
        /// exist, its fields are updated by the request body.
        ///  .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor)
        {
            // verify the required parameter 'disciplineIncidentParticipationCodeDescriptor' is set
            if (disciplineIncidentParticipationCodeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncidentParticipationCodeDescriptor' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PostDisciplineIncidentParticipationCodeDescriptor");

            // POST targets the collection path with no id. Whether the server creates or updates
            // is decided from the body, not from the URL.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call; only Accept is added with Add here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // This is the content type for the JSON body sent below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (disciplineIncidentParticipationCodeDescriptor != null && disciplineIncidentParticipationCodeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient before sending, so postBody holds the
                // serialized form rather than the object itself.
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncidentParticipationCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineIncidentParticipationCodeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is returned to WithHttpInfo callers when no exception is raised.
            int statusCode = (int) response.StatusCode;

            // With no factory, a rejected POST still returns normally.
            if (ExceptionFactory != null)
            {
                // This matches the async name.
                Exception exception = ExceptionFactory("PostDisciplineIncidentParticipationCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // There is no body to deserialize. Only the status and headers come back, and repeated
            // header names throw in ToDictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Adds or updates a resource if the resource doesn&#39;t exist, using
        /// client-supplied (client-assigned) resource ids.  The PUT operation is used to update
        /// a resource by identifier if resource already is exists. If the resource doesn&#39;t
        /// exist, the resource is created using the identifier provided.  If the resource does
        /// exist, its fields are updated by the request body.
        ///  .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostDisciplineIncidentParticipationCodeDescriptorAsync (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor)
        {
             // This awaits the full form and drops its result.
             await PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(disciplineIncidentParticipationCodeDescriptor);

        }

        /// <summary>
        /// Adds or updates a resource if the resource doesn&#39;t exist, using
        /// client-supplied (client-assigned) resource ids.  The PUT operation is used to update
        /// a resource by identifier if resource already is exists. If the resource doesn&#39;t
        /// exist, the resource is created using the identifier provided.  If the resource does
        /// exist, its fields are updated by the request body.
        ///  .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor)
        {
            // verify the required parameter 'disciplineIncidentParticipationCodeDescriptor' is set
            if (disciplineIncidentParticipationCodeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncidentParticipationCodeDescriptor' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PostDisciplineIncidentParticipationCodeDescriptor");

            // Collection path with no id, the same as the sync POST.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (disciplineIncidentParticipationCodeDescriptor != null && disciplineIncidentParticipationCodeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized by ApiClient before sending.
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncidentParticipationCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineIncidentParticipationCodeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after the await.
            int statusCode = (int) response.StatusCode;

            // A null factory means failures do not fault the task.
            if (ExceptionFactory != null)
            {
                // This matches the sync name.
                Exception exception = ExceptionFactory("PostDisciplineIncidentParticipationCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data slot is null; only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource if the resource exists, using client-supplied
        /// (client-assigned) resource ids.  The PUT operation is used to update a resource by
        /// identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be
        /// found).  If the resource does exist, its fields are updated by the request body.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutDisciplineIncidentParticipationCodeDescriptor (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null)
        {
             // The result is discarded; failures surface only through the exception factory.
             PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(id, disciplineIncidentParticipationCodeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource if the resource exists, using client-supplied
        /// (client-assigned) resource ids.  The PUT operation is used to update a resource by
        /// identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be
        /// found).  If the resource does exist, its fields are updated by the request body.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PutDisciplineIncidentParticipationCodeDescriptor");
            // verify the required parameter 'disciplineIncidentParticipationCodeDescriptor' is set
            if (disciplineIncidentParticipationCodeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncidentParticipationCodeDescriptor' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PutDisciplineIncidentParticipationCodeDescriptor");

            // The id goes in the path, separately from whatever the body holds. Both are sent as
            // given, and the client does not compare them.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call. Accept and If-Match defaults would collide with Add.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // Always non-null here because the guard above has already checked id.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, the server can refuse the update when the stored tag differs, which
            // guards against overwriting a concurrent change. Without it, the update is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disciplineIncidentParticipationCodeDescriptor != null && disciplineIncidentParticipationCodeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized by ApiClient before sending.
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncidentParticipationCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineIncidentParticipationCodeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is returned when no exception is raised.
            int statusCode = (int) response.StatusCode;

            // With no factory, a not-found or rejected PUT returns normally.
            if (ExceptionFactory != null)
            {
                // This matches the async name.
                Exception exception = ExceptionFactory("PutDisciplineIncidentParticipationCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // There is no body; only the status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource if the resource exists, using client-supplied
        /// (client-assigned) resource ids.  The PUT operation is used to update a resource by
        /// identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be
        /// found).  If the resource does exist, its fields are updated by the request body.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutDisciplineIncidentParticipationCodeDescriptorAsync (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null)
        {
             // This awaits the full form and drops its result.
             await PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(id, disciplineIncidentParticipationCodeDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource if the resource exists, using client-supplied
        /// (client-assigned) resource ids.  The PUT operation is used to update a resource by
        /// identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be
        /// found).  If the resource does exist, its fields are updated by the request body.
        /// .
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="disciplineIncidentParticipationCodeDescriptor">The JSON representation of the &#39;disciplineIncidentParticipationCodeDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PutDisciplineIncidentParticipationCodeDescriptor");
            // verify the required parameter 'disciplineIncidentParticipationCodeDescriptor' is set
            if (disciplineIncidentParticipationCodeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncidentParticipationCodeDescriptor' when calling DisciplineIncidentParticipationCodeDescriptorsApi->PutDisciplineIncidentParticipationCodeDescriptor");

            // This must match the sync PUT path.
            var path_ = "/ralvobex/disciplineIncidentParticipationCodeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy per call; the same duplicate-key rule for Accept and If-Match applies.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result omits Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);


            // Always non-null here because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional update, only when a tag is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disciplineIncidentParticipationCodeDescriptor != null && disciplineIncidentParticipationCodeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized by ApiClient before sending.
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncidentParticipationCodeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineIncidentParticipationCodeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

        
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read after the await.
            int statusCode = (int) response.StatusCode;

            // A null factory means failures complete the task normally.
            if (ExceptionFactory != null)
            {
                // This matches the sync name.
                Exception exception = ExceptionFactory("PutDisciplineIncidentParticipationCodeDescriptor", response);
                if (exception != null) throw exception;
            }

            // There is no body; only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
