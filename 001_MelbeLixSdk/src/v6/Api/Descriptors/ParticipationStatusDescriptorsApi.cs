using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public class ParticipationStatusDescriptorsApi : IParticipationStatusDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Placeholder that returns no exception for any response; both constructors replace it
        /// with Configuration.DefaultExceptionFactory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds its own Configuration around the given base path, so headers and tokens set here
        /// are not shared with Configuration.Default.
        /// </summary>
        public ParticipationStatusDescriptorsApi(String basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null configuration falls back to the shared Configuration.Default, so header or token
        /// changes made through one such instance reach every other instance using the default.
        /// </summary>
        public ParticipationStatusDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient, so it reflects the client
            // actually used for calls rather than any BasePath value stored elsewhere on
            // Configuration.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but keep only the last returned
                // exception, so the getter refuses it; every call site reads this property and
                // would throw InvalidOperationException before inspecting the response.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted here and turns off response checking: the call sites then return
            // whatever status and body came back.
            set { _exceptionFactory = value; }
        }
        
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader, so later
            // AddDefaultHeader calls show through this view while callers cannot write to it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a specific ParticipationStatusDescriptor resource by its identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteParticipationStatusDescriptorById(string id, string ifMatch = null)
        {
             DeleteParticipationStatusDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a specific ParticipationStatusDescriptor resource by its identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteParticipationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->DeleteParticipationStatusDescriptorById");

            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a per-call dictionary so the Accept, If-Match,
            // Snapshot-Identifier and Authorization entries added below never leak into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            // A Content-Type is chosen even though DELETE sends no body; the value is passed to
            // CallApi unchanged.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the default headers already hold an
            // "Accept" key, so Accept must not be set through AddDefaultHeader.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // The id is substituted for the "{id}" token in the path; the null check is always
            // true here because a null id has already thrown above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional on the ETag the caller last saw; omitting it
            // deletes whatever version the server holds.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Indexer assignment overwrites any Authorization default header instead of
                // throwing on the duplicate key; an empty or null token sends whatever default
                // header exists, or none.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The raw HTTP status is kept as an int so non-enum codes survive into ApiResponse.
            int statusCode = (int)response.StatusCode;
            
            // The factory decides which responses are failures; a null result means the response
            // is accepted and returned as is.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParticipationStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Delete has no body, so Data is always null; header names must be distinct or
            // ToDictionary throws ArgumentException.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// Deletes a specific ParticipationStatusDescriptor resource by its identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteParticipationStatusDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // The awaitable form repeats the blocking steps exactly, differing only in
             // CallApiAsync; changes to one form must be mirrored in the other.
             await DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a specific ParticipationStatusDescriptor resource by its identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->DeleteParticipationStatusDescriptorById");
    
            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers, as in the blocking form, so shared defaults
            // stay unmodified.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already among the default headers.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional delete: only matches when the server's ETag equals ifMatch.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites rather than adds, so a default Authorization header cannot cause a
                // duplicate-key failure.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form, so a custom factory treats both forms
                // alike.
                Exception exception = ExceptionFactory("DeleteParticipationStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// A collection of deleted ParticipationStatusDescriptor resources (deletes) for a given snapshot-identified period of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete> DeletesParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list; status and headers are dropped, so use the
             // WithHttpInfo form to read them.
             return DeletesParticipationStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// A collection of deleted ParticipationStatusDescriptor resources (deletes) for a given snapshot-identified period of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Lists deleted resources for a change-version window rather than live resources.
            var path = "/ralvobex/participationStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if the default headers already contain "Accept".
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // Each paging and filter value is sent only when set; a null leaves the server's own
            // default in force.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the window of changes; either may be
            // given alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount asks the server for a total count, which comes back in the response
            // headers rather than the list.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header, not a query value; repeated paged calls should
            // pass the same identifier to read a consistent set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            // A null exception from the factory lets the response be deserialized as is.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize works on the raw response; the cast assumes it returns a List of the
            // requested type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>)));
        
        }

        /// <summary>
        /// A collection of deleted ParticipationStatusDescriptor resources (deletes) for a given snapshot-identified period of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only; status and headers are discarded.
             return (await DeletesParticipationStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// A collection of deleted ParticipationStatusDescriptor resources (deletes) for a given snapshot-identified period of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/participationStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy so the shared default headers stay untouched.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // Query values are sent only when non-null, letting the server apply its own paging
            // defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier travels as a header, matching the blocking form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Operation name matches the blocking form so a custom factory handles both the
                // same way.
                Exception exception = ExceptionFactory("DeletesParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>)));
        
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="participationStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexParticipationStatusDescriptor&gt;</returns>
        public List<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns only Data; use the WithHttpInfo form for status, ETag and total count
             // headers.
             return GetParticipationStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, participationStatusDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="participationStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexParticipationStatusDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null)
        {

            // Collection endpoint; paging and filtering are all done server-side through the query
            // values below.
            var path = "/ralvobex/participationStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already among the default headers.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // offset and limit page through the collection; both are omitted when null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters the collection by the numeric descriptor id, distinct from the string
            // resource id used by the by-id calls.
            if (participationStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participationStatusDescriptorId", participationStatusDescriptorId)); // query parameter
            // Sent as a header so the listing is read from the identified snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory's verdict decides whether the list below is deserialized or an
                // exception is thrown.
                Exception exception = ExceptionFactory("GetParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a List of the descriptor type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexParticipationStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexParticipationStatusDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexParticipationStatusDescriptor>)));
        
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="participationStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexParticipationStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only.
             return (await GetParticipationStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, participationStatusDescriptorId, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="participationStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexParticipationStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/participationStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Numeric descriptor id filter, sent only when set.
            if (participationStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "participationStatusDescriptorId", participationStatusDescriptorId)); // query parameter
            // Snapshot identifier goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form.
                Exception exception = ExceptionFactory("GetParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexParticipationStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexParticipationStatusDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexParticipationStatusDescriptor>)));
        
        }

        /// <summary>
        /// A specific ParticipationStatusDescriptor resource to be retrieved.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexParticipationStatusDescriptor</returns>
        public RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only Data; the ETag needed for later If-Match or If-None-Match calls is in
             // the headers of the WithHttpInfo form.
             return GetParticipationStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// A specific ParticipationStatusDescriptor resource to be retrieved.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexParticipationStatusDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->GetParticipationStatusDescriptorsById");

            // "{id}" is replaced from pathParams by ApiClient.
            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer that the caller's copy with this ETag is still
            // current instead of resending the body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the resource as it stood in the identified snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory decides whether statuses such as not-modified count as failures; if
                // it returns null the body below may be empty.
                Exception exception = ExceptionFactory("GetParticipationStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns the descriptor type or null.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexParticipationStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexParticipationStatusDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexParticipationStatusDescriptor)));
        
        }

        /// <summary>
        /// A specific ParticipationStatusDescriptor resource to be retrieved.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexParticipationStatusDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only.
             return (await GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// A specific ParticipationStatusDescriptor resource to be retrieved.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexParticipationStatusDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->GetParticipationStatusDescriptorsById");
    
            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional read keyed on the caller's ETag.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot identifier goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form.
                Exception exception = ExceptionFactory("GetParticipationStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexParticipationStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexParticipationStatusDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexParticipationStatusDescriptor)));
        
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor key changes for a given snapshot-identified period of key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange> KeyChangesParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data.
             return KeyChangesParticipationStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor key changes for a given snapshot-identified period of key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Lists changes to resource keys within a change-version window.
            var path = "/ralvobex/participationStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // Paging and window values are sent only when set.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory's verdict decides whether the list is deserialized.
                Exception exception = ExceptionFactory("KeyChangesParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a List of key-change records or null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>)));
        
        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor key changes for a given snapshot-identified period of key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only.
             return (await KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;

        }

        /// <summary>
        /// A collection of ParticipationStatusDescriptor key changes for a given snapshot-identified period of key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>> KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/participationStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier goes as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form.
                Exception exception = ExceptionFactory("KeyChangesParticipationStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>)));
        
        }

        /// <summary>
        /// The POST operation is used to create a new ParticipationStatusDescriptor resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="participationStatusDescriptor">The JSON representation of the \&quot;ParticipationStatusDescriptor\&quot; resource to be created.</param>
        /// <returns></returns>
        public void PostParticipationStatusDescriptor(RalvoBexParticipationStatusDescriptor participationStatusDescriptor)
        {
             // Returns nothing; the WithHttpInfo form exposes the response headers.
             PostParticipationStatusDescriptorWithHttpInfo(participationStatusDescriptor);
        }

        /// <summary>
        /// The POST operation is used to create a new ParticipationStatusDescriptor resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="participationStatusDescriptor">The JSON representation of the \&quot;ParticipationStatusDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostParticipationStatusDescriptorWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor)
        {
            // verify the required parameter 'participationStatusDescriptor' is set
            if (participationStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'participationStatusDescriptor' when calling ParticipationStatusDescriptorsApi->PostParticipationStatusDescriptor");

            // Creation posts to the collection path; no id is sent in the URL.
            var path = "/ralvobex/participationStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to JSON through ApiClient before sending; anything passed
            // through unserialized goes as the raw body.
            if (participationStatusDescriptor != null && participationStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(participationStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = participationStatusDescriptor; // byte array
            }
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory decides whether the create succeeded; a null result returns the
                // response.
                Exception exception = ExceptionFactory("PostParticipationStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Create returns no body here, so Data is always null; read any location or ETag from
            // the headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// The POST operation is used to create a new ParticipationStatusDescriptor resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="participationStatusDescriptor">The JSON representation of the \&quot;ParticipationStatusDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostParticipationStatusDescriptorAsync(RalvoBexParticipationStatusDescriptor participationStatusDescriptor)
        {
             // Awaits the full call so factory exceptions surface to the caller.
             await PostParticipationStatusDescriptorAsyncWithHttpInfo(participationStatusDescriptor);

        }

        /// <summary>
        /// The POST operation is used to create a new ParticipationStatusDescriptor resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="participationStatusDescriptor">The JSON representation of the \&quot;ParticipationStatusDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostParticipationStatusDescriptorAsyncWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor)
        {
            // verify the required parameter 'participationStatusDescriptor' is set
            if (participationStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'participationStatusDescriptor' when calling ParticipationStatusDescriptorsApi->PostParticipationStatusDescriptor");
    
            var path = "/ralvobex/participationStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            // Serializes the model to JSON via ApiClient.
            if (participationStatusDescriptor != null && participationStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(participationStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = participationStatusDescriptor; // byte array
            }
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form.
                Exception exception = ExceptionFactory("PostParticipationStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null; only status and headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// The PUT operation is used to update a ParticipationStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="participationStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutParticipationStatusDescriptor(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null)
        {
             // Returns nothing; use the WithHttpInfo form for status and headers.
             PutParticipationStatusDescriptorWithHttpInfo(id, participationStatusDescriptor, ifMatch);
        }

        /// <summary>
        /// The PUT operation is used to update a ParticipationStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="participationStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutParticipationStatusDescriptorWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->PutParticipationStatusDescriptor");
            // verify the required parameter 'participationStatusDescriptor' is set
            if (participationStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'participationStatusDescriptor' when calling ParticipationStatusDescriptorsApi->PutParticipationStatusDescriptor");

            // The update targets the resource named by id in the URL.
            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the caller's ETag; without it the server's
            // current version is replaced.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serializes the model to JSON via ApiClient.
            if (participationStatusDescriptor != null && participationStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(participationStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = participationStatusDescriptor; // byte array
            }
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory decides whether the update succeeded.
                Exception exception = ExceptionFactory("PutParticipationStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for updates.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// The PUT operation is used to update a ParticipationStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="participationStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutParticipationStatusDescriptorAsync(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null)
        {
             // Awaits the full call so factory exceptions reach the caller.
             await PutParticipationStatusDescriptorAsyncWithHttpInfo(id, participationStatusDescriptor, ifMatch);

        }

        /// <summary>
        /// The PUT operation is used to update a ParticipationStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="participationStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutParticipationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ParticipationStatusDescriptorsApi->PutParticipationStatusDescriptor");
            // verify the required parameter 'participationStatusDescriptor' is set
            if (participationStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'participationStatusDescriptor' when calling ParticipationStatusDescriptorsApi->PutParticipationStatusDescriptor");
    
            var path = "/ralvobex/participationStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"                };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Throws ArgumentException if "Accept" is already a default header.
            if (httpHeaderAccept != null)
                    headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional update keyed on the caller's ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serializes the model to JSON via ApiClient.
            if (participationStatusDescriptor != null && participationStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(participationStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = participationStatusDescriptor; // byte array
            }
            // authentication (Oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form.
                Exception exception = ExceptionFactory("PutParticipationStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null; only status and headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

    }
}
