using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using SystemCollections = System.Collections;
using SystemCollectionsGeneric = System.Collections.Generic;

using MelbeLix.Sdk.v6.Models.Descriptors;
using SystemBoolean = System.Boolean;
using SystemByte = System.Byte;
using SystemDateTime = System.DateTime;
using SystemDecimal = System.Decimal;
using SystemDouble = System.Double;
using SystemInt32 = System.Int32;
using SystemInt64 = System.Int64;
using SystemNullable = System.Nullable;
using SystemObject = System.Object;
using SystemString = System.String;
using SystemTimeSpan = System.TimeSpan;
using SystemUri = System.Uri;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
	#region Statements
	#endregion
	
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class MediumOfInstructionDescriptorsApi : IMediumOfInstructionDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Until a constructor runs, this factory returns null for every response, so nothing is
        /// thrown. Both constructors replace it with the default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MediumOfInstructionDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">base path</param>
        /// <returns></returns>
        public MediumOfInstructionDescriptorsApi(SystemString basePath)
        {
            // Each instance built from a base path gets its own Configuration, so header and token
            // changes here do not reach other instances.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediumOfInstructionDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public MediumOfInstructionDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // Without an argument, the shared Configuration.Default is used. Default headers or an
            // access token set through one such instance are seen by every other instance sharing
            // it.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The error-to-exception behaviour is the same whichever Configuration is used.
            this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public SystemString GetBasePath()
        {
            // The URL comes from the ApiClient's RestClient, not from Configuration.BasePath. It
            // reflects whatever client is currently attached.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only the last handler's result, and exceptions
                // built by the earlier handlers would be lost. Such a delegate is refused here
                // instead of being invoked.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May be null. Every call site checks for null, and a null factory turns off
                // throwing on error responses altogether.
                return _exceptionFactory;
            }
            // The setter accepts multicast delegates. The check is made only when the factory is
            // read, so a bad value surfaces on the next API call, not at assignment.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public SystemCollectionsGeneric.IDictionary<SystemString, SystemString> DefaultHeader()
        {
            // Wraps the live dictionary instead of copying it. Callers cannot modify it through
            // this view, but later changes to Configuration.DefaultHeader show through.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(SystemString key, SystemString value)
        {
            // Changes the Configuration, so every API instance sharing that Configuration sends
            // the header on later calls.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing medium of instruction descriptor using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns></returns>
        public void DeleteMediumOfInstructionDescriptorById (string id, string ifMatch = null)
        {
             // The response status and headers are dropped. Failures still surface through the
             // exception factory in the WithHttpInfo call.
             DeleteMediumOfInstructionDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing medium of instruction descriptor using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->DeleteMediumOfInstructionDescriptorById");

            // "{id}" is filled from localVarPathParams under the key "id". The key must match the
            // placeholder name exactly.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Copies the default headers so that per-call headers added below never change
            // Configuration.DefaultHeader. Dictionary.Add throws if a default header already uses
            // the same name.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            // Sent with the request even though DELETE carries no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // The result is used only when non-null. A null leaves the request without an Accept
            // header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The null check repeats the guard above and always passes here.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifMatch != null)
            {
                // Sends the ETag from an earlier read, so the server rejects the delete if the
                // resource changed since then. Add throws if If-Match is already among the default
                // headers.
                localVarHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, unlike Add, overwrites any Authorization default header instead of
                // throwing. A null or empty token leaves any default Authorization header in
                // place.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // The status is read before the factory runs so that the response returned below
            // carries it.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can name the failing call in its
                // exception. A null result means the response is accepted.
                Exception exception = ExceptionFactory("DeleteMediumOfInstructionDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Delete has no response body, so Data is null. ToDictionary throws if the response
            // repeats a header name.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            }

        /// <summary>
        /// Deletes an existing medium of instruction descriptor using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteMediumOfInstructionDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the full call, so an exception from the factory surfaces from this task.
             await DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing medium of instruction descriptor using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->DeleteMediumOfInstructionDescriptorById");

            // Same request shape as the synchronous delete. Only the transport call is awaited.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy of the default headers; a default Accept, If-Match or
            // Snapshot-Identifier makes the matching Add below throw.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result leaves out the Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Always taken after the null guard above.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifMatch != null)
            {
                // Guards against deleting a record changed since it was read, when the caller
                // supplies the ETag.
                localVarHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites rather than adds, so it never throws on an existing Authorization
                // header.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Captured for the returned response, whether or not the factory throws.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous form, so both produce the same
                // exceptions.
                Exception exception = ExceptionFactory("DeleteMediumOfInstructionDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is read for a delete. Only status and headers are returned.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DeletedResource table captures deleted natural key information and the change version for deleted resources \n Updated description: Retrieves deleted medium of instruction descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete&gt;</returns>
        public SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete> DeletesMediumOfInstructionDescriptors (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
             // Only Data is kept. Callers that need the Total-Count header must use the
             // WithHttpInfo form.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> localVarResponse = DeletesMediumOfInstructionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Whatever Deserialize produced is returned as-is.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DeletedResource table captures deleted natural key information and the change version for deleted resources \n Updated description: Retrieves deleted medium of instruction descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
            // Fixed path segment "deletes", so no path parameters are filled.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/deletes";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Copied per call so that the Snapshot-Identifier and Authorization entries do not
            // leak into the shared defaults.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Computed and passed along even though this GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result leaves out the Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Each null argument is left out of the query string, so the server's own default
            // applies. With limit omitted, the documented default of 25 applies. Example: offset
            // 50 with limit 25 asks for items 51 to 75.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently. Either one may be
            // given alone to bound only one side of the range.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only when this is sent as true does the server report the full count in the
            // Total-Count response header, which the WithHttpInfo result exposes.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Pins the read to a snapshot. Add throws if Snapshot-Identifier is already a
                // default header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization entry. An empty token sends none.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the returned response.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Gives the factory the operation name along with the raw response.
                Exception exception = ExceptionFactory("DeletesMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Headers are kept, so paging callers can read Total-Count. ToDictionary throws if a
            // header name appears twice.
            return new ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>)));
            }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DeletedResource table captures deleted natural key information and the change version for deleted resources \n Updated description: Retrieves deleted medium of instruction descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsAsync (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
             // Drops the headers, including Total-Count, and returns only the deserialized list.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> localVarResponse = await DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // The list is returned exactly as deserialized.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DeletedResource table captures deleted natural key information and the change version for deleted resources \n Updated description: Retrieves deleted medium of instruction descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
            // Same query building as the synchronous deletes call. Keep the two in step when
            // editing.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/deletes";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy, so the shared default headers are never changed by this call.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Passed to the transport although the GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header is added.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null parameters are skipped so server defaults apply. For example, limit defaults to
            // 25.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are optional and independent of each other.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count appears in the response headers only when requested.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws if the same header is already among the defaults.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any default value instead of throwing.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the returned response.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous form.
                Exception exception = ExceptionFactory("DeletesMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the headers together with the deserialized list.
            return new ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves medium of instruction descriptors, optionally filtered and paged.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="mediumOfInstructionDescriptorId">Medium of Instruction code. A code that represents the approach, most often language, used for conveying information in coursework or educational activities. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>List&lt;RalvoBexMediumOfInstructionDescriptor&gt;</returns>
        public SystemCollectionsGeneric.List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), System.Nullable<int> mediumOfInstructionDescriptorId = default(System.Nullable<int>), string snapshotIdentifier = null)
        {
             // Only Data is kept. Use the WithHttpInfo form to read ETag or Total-Count headers.
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> localVarResponse = GetMediumOfInstructionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, mediumOfInstructionDescriptorId, snapshotIdentifier);
             // Whatever Deserialize produced is returned as-is.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves medium of instruction descriptors, optionally filtered and paged.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="mediumOfInstructionDescriptorId">Medium of Instruction code. A code that represents the approach, most often language, used for conveying information in coursework or educational activities. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexMediumOfInstructionDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), System.Nullable<int> mediumOfInstructionDescriptorId = default(System.Nullable<int>), string snapshotIdentifier = null)
        {
            // The collection path. No "{id}" placeholder, so path parameters stay empty.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy; defaults are never changed by the Adds below.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Passed to the transport even for a bodiless GET.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result leaves out the Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Unset parameters are omitted, not sent as empty values, so the server's defaults
            // apply. The limit default is 25.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either change-version bound may be sent alone.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Asks the server to report the full count in the Total-Count header.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters the list by this numeric descriptor id. Unlike the string resource id used
            // by the by-id calls, it is a query value, not a path segment.
            if (mediumOfInstructionDescriptorId != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptorId", mediumOfInstructionDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws when Snapshot-Identifier is already among the default headers.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any existing Authorization value. A null or empty token adds nothing.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Captured for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name passed for the factory's exception message.
                Exception exception = ExceptionFactory("GetMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Headers are returned so callers can page using Total-Count.
            return new ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexMediumOfInstructionDescriptor>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexMediumOfInstructionDescriptor>)));
            }

        /// <summary>
        /// Retrieves medium of instruction descriptors, optionally filtered and paged.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="mediumOfInstructionDescriptorId">Medium of Instruction code. A code that represents the approach, most often language, used for conveying information in coursework or educational activities. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of List&lt;RalvoBexMediumOfInstructionDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<SystemCollectionsGeneric.List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), System.Nullable<int> mediumOfInstructionDescriptorId = default(System.Nullable<int>), string snapshotIdentifier = null)
        {
             // Returns only the list. Headers are dropped.
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> localVarResponse = await GetMediumOfInstructionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, mediumOfInstructionDescriptorId, snapshotIdentifier);
             // The list is returned exactly as deserialized.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves medium of instruction descriptors, optionally filtered and paged.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="mediumOfInstructionDescriptorId">Medium of Instruction code. A code that represents the approach, most often language, used for conveying information in coursework or educational activities. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexMediumOfInstructionDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), System.Nullable<int> mediumOfInstructionDescriptorId = default(System.Nullable<int>), string snapshotIdentifier = null)
        {
            // Keep in step with the synchronous list call; only the transport call differs.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Copied so that per-call headers stay local.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Sent although GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null parameters are left out of the query. Example: offset 0 with limit 100 asks for
            // the first 100 items.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Each change-version bound is optional.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is returned only on request.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Same filter as the synchronous form.
            if (mediumOfInstructionDescriptorId != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mediumOfInstructionDescriptorId", mediumOfInstructionDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws on a duplicate default header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites rather than throwing.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous call.
                Exception exception = ExceptionFactory("GetMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the status, the headers and the deserialized list.
            return new ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexMediumOfInstructionDescriptor>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexMediumOfInstructionDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific medium of instruction descriptor based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor \n *Usage: Gets*\nYou must submit the &#x60;id&#x60; for the resource that you would like to retrieve \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. The API will return an Etag header for all collection items as well as individual item GET requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>RalvoBexMediumOfInstructionDescriptor</returns>
        public RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the ETag header needed for later conditional updates is
             // lost. Use the WithHttpInfo form to keep it.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexMediumOfInstructionDescriptor> localVarResponse = GetMediumOfInstructionDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // The resource is returned exactly as deserialized.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific medium of instruction descriptor based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor \n *Usage: Gets*\nYou must submit the &#x60;id&#x60; for the resource that you would like to retrieve \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. The API will return an Etag header for all collection items as well as individual item GET requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>ApiResponse of RalvoBexMediumOfInstructionDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->GetMediumOfInstructionDescriptorsById");

            // "{id}" is filled from the path parameter added below.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy; defaults are never changed by this call.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            // Passed along for a bodiless GET.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header is added.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Always taken after the null guard.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifNoneMatch != null)
            {
                // Lets the server skip resending a resource whose ETag still matches. Add throws
                // if If-None-Match is already a default header.
                localVarHeaderParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            }
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Reads the resource as of the snapshot. Add throws on a duplicate header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization entry.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name given to the factory.
                Exception exception = ExceptionFactory("GetMediumOfInstructionDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // The ETag in the returned headers is the value to pass as ifMatch when later updating
            // or deleting.
            return new ApiResponse<RalvoBexMediumOfInstructionDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexMediumOfInstructionDescriptor)Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexMediumOfInstructionDescriptor)));
            }

        /// <summary>
        /// Retrieves a specific medium of instruction descriptor based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor \n *Usage: Gets*\nYou must submit the &#x60;id&#x60; for the resource that you would like to retrieve \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. The API will return an Etag header for all collection items as well as individual item GET requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of RalvoBexMediumOfInstructionDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns the resource only. Headers such as ETag are dropped.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexMediumOfInstructionDescriptor> localVarResponse = await GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Returned as deserialized.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific medium of instruction descriptor based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor \n *Usage: Gets*\nYou must submit the &#x60;id&#x60; for the resource that you would like to retrieve \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. The API will return an Etag header for all collection items as well as individual item GET requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexMediumOfInstructionDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->GetMediumOfInstructionDescriptorsById");

            // Mirrors the synchronous by-id request.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Copied so that the conditional headers stay per call.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            // Passed although the GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Always taken after the null guard.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifNoneMatch != null)
            {
                // Conditional read. Add throws if the header is already a default.
                localVarHeaderParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            }
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws on a duplicate default header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any existing value.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetMediumOfInstructionDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Keeps the headers so the caller can reuse the ETag.
            return new ApiResponse<RalvoBexMediumOfInstructionDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexMediumOfInstructionDescriptor)Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexMediumOfInstructionDescriptor)));
            
        }

        /// <summary>
        /// Retrieves key changes of medium of instruction descriptors based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange&gt;</returns>
        public SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange> KeyChangesMediumOfInstructionDescriptors (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
             // Only the list is returned. Use the WithHttpInfo form for Total-Count.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> localVarResponse = KeyChangesMediumOfInstructionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Returned as deserialized.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes of medium of instruction descriptors based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
            // Fixed path "keyChanges", so no path parameters are filled.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/keyChanges";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy of the defaults.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Passed although the GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Unset arguments are omitted, so server defaults apply. The limit default is 25.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either change-version bound may be given alone.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is reported only when requested.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws on a duplicate default header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name given to the factory.
                Exception exception = ExceptionFactory("KeyChangesMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Keeps the headers for paging.
            return new ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>)));
            }

        /// <summary>
        /// Retrieves key changes of medium of instruction descriptors based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsAsync (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
             // Headers are dropped; only the list is returned.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> localVarResponse = await KeyChangesMediumOfInstructionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Returned as deserialized.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes of medium of instruction descriptors based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records returned. The default is 25. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier provided with a changeset creation. When provided, the response reflects the state of data when the changeset creation was initiated (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<SystemCollectionsGeneric.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>>> KeyChangesMediumOfInstructionDescriptorsAsyncWithHttpInfo (System.Nullable<int> offset = default(System.Nullable<int>), System.Nullable<int> limit = default(System.Nullable<int>), System.Nullable<long> minChangeVersion = default(System.Nullable<long>), System.Nullable<long> maxChangeVersion = default(System.Nullable<long>), System.Nullable<bool> totalCount = default(System.Nullable<bool>), string snapshotIdentifier = null)
        {
            // Mirrors the synchronous key-changes request.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/keyChanges";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy of the defaults.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Passed although the GET has no body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null arguments are skipped.
            if (offset != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent.
            if (minChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is sent only when requested.
            if (totalCount != null) localVarQueryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // Add throws on a duplicate default header.
                localVarHeaderParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any default value.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Kept for the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous call.
                Exception exception = ExceptionFactory("KeyChangesMediumOfInstructionDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns the status, the headers and the list.
            return new ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// A code that represents the approach, most often language, used for conveying information in coursework or educational activities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be created.</param>
        /// <returns></returns>
        public void PostMediumOfInstructionDescriptor (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor)
        {
             // The status and headers of the create are dropped. Use the WithHttpInfo form to read
             // them.
             PostMediumOfInstructionDescriptorWithHttpInfo(mediumOfInstructionDescriptor);
        }

        /// <summary>
        /// A code that represents the approach, most often language, used for conveying information in coursework or educational activities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostMediumOfInstructionDescriptorWithHttpInfo (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor)
        {
            // verify the required parameter 'mediumOfInstructionDescriptor' is set
            if (mediumOfInstructionDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'mediumOfInstructionDescriptor' when calling MediumOfInstructionDescriptorsApi->PostMediumOfInstructionDescriptor");
            
            // A create posts to the collection path, with no id.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy, so the Authorization entry stays local.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // Declares the body as JSON, matching the serialized model.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized into the request body. The null guard above means the body
            // is never null here.
            if (mediumOfInstructionDescriptor != null && mediumOfInstructionDescriptor.GetType() != typeof(byte[]))
            {
                localVarPostBody = this.Configuration.ApiClient.Serialize(mediumOfInstructionDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = mediumOfInstructionDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization value. An empty token sends none.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
             
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath,
                Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);
            
            // Kept for the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Operation name given to the factory.
                Exception exception = ExceptionFactory("PostMediumOfInstructionDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is deserialized. Status and headers are all that is returned.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            }

        /// <summary>
        /// A code that represents the approach, most often language, used for conveying information in coursework or educational activities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostMediumOfInstructionDescriptorAsync (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor)
        {
             // Awaits the call, so factory exceptions surface from the task.
             await PostMediumOfInstructionDescriptorAsyncWithHttpInfo(mediumOfInstructionDescriptor);

        }

        /// <summary>
        /// A code that represents the approach, most often language, used for conveying information in coursework or educational activities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor)
        {
            // verify the required parameter 'mediumOfInstructionDescriptor' is set
            if (mediumOfInstructionDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'mediumOfInstructionDescriptor' when calling MediumOfInstructionDescriptorsApi->PostMediumOfInstructionDescriptor");
            
            // Same request shape as the synchronous create.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Copied per call.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
            "application/json"
                };
            // The body is sent as JSON.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized into the body.
            if (mediumOfInstructionDescriptor != null && mediumOfInstructionDescriptor.GetType() != typeof(byte[]))
            {
                localVarPostBody = this.Configuration.ApiClient.Serialize(mediumOfInstructionDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = mediumOfInstructionDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any existing value.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
             
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);
            
            // Kept for the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous form.
                Exception exception = ExceptionFactory("PostMediumOfInstructionDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Status and headers only.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }

        /// <summary>
        /// Updates the selected medium of instruction descriptor resource based on the natural key values provided. These identity values can be found in the reference &lt;a href&#x3D;&#39;https://api.ralvobex.org/{ApiVersionName}/media/MediumOfInstructionDescriptors.yaml&#39;_blank&#39;&gt;here&lt;/a&gt;.  Note: this method replaces the entire resource (excluding keys/identity values). Properties not provided as part of the request body will be set to null. If the intention is a partial update, please use the &#x60;patch&#x60; method.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns></returns>
        public void PutMediumOfInstructionDescriptor (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null)
        {
             // Replaces the whole resource. Fields left unset in the model are sent as they stand,
             // not merged with server values.
             PutMediumOfInstructionDescriptorWithHttpInfo(id, mediumOfInstructionDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates the selected medium of instruction descriptor resource based on the natural key values provided. These identity values can be found in the reference &lt;a href&#x3D;&#39;https://api.ralvobex.org/{ApiVersionName}/media/MediumOfInstructionDescriptors.yaml&#39;_blank&#39;&gt;here&lt;/a&gt;.  Note: this method replaces the entire resource (excluding keys/identity values). Properties not provided as part of the request body will be set to null. If the intention is a partial update, please use the &#x60;patch&#x60; method. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutMediumOfInstructionDescriptorWithHttpInfo (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->PutMediumOfInstructionDescriptor");
            
            // verify the required parameter 'mediumOfInstructionDescriptor' is set
            if (mediumOfInstructionDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'mediumOfInstructionDescriptor' when calling MediumOfInstructionDescriptorsApi->PutMediumOfInstructionDescriptor");
            
            // The id in the path selects the resource to replace.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy; If-Match never reaches the shared defaults.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            // Declares the JSON body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Always taken after the guard.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifMatch != null)
            {
                // Makes the replace conditional on the ETag from an earlier read. Add throws if
                // If-Match is already a default header.
                localVarHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // The model is serialized; the guard above rules out null.
            if (mediumOfInstructionDescriptor != null && mediumOfInstructionDescriptor.GetType() != typeof(byte[]))
            {
                localVarPostBody = this.Configuration.ApiClient.Serialize(mediumOfInstructionDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = mediumOfInstructionDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization entry.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
             
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath,
                Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);
            
            // Kept for the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Operation name given to the factory.
                Exception exception = ExceptionFactory("PutMediumOfInstructionDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is read back.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            }

        /// <summary>
        /// Updates the selected medium of instruction descriptor resource based on the natural key values provided. These identity values can be found in the reference &lt;a href&#x3D;&#39;https://api.ralvobex.org/{ApiVersionName}/media/MediumOfInstructionDescriptors.yaml&#39;_blank&#39;&gt;here&lt;/a&gt;.  Note: this method replaces the entire resource (excluding keys/identity values). Properties not provided as part of the request body will be set to null. If the intention is a partial update, please use the &#x60;patch&#x60; method. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutMediumOfInstructionDescriptorAsync (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null)
        {
             // Awaits the full replace.
             await PutMediumOfInstructionDescriptorAsyncWithHttpInfo(id, mediumOfInstructionDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates the selected medium of instruction descriptor resource based on the natural key values provided. These identity values can be found in the reference &lt;a href&#x3D;&#39;https://api.ralvobex.org/{ApiVersionName}/media/MediumOfInstructionDescriptors.yaml&#39;_blank&#39;&gt;here&lt;/a&gt;.  Note: this method replaces the entire resource (excluding keys/identity values). Properties not provided as part of the request body will be set to null. If the intention is a partial update, please use the &#x60;patch&#x60; method. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor. \n *Usage: Deletes*\nYou must submit the &#x60;id&#x60; for the resource that you want to delete. \n *Usage: Updates*\nYou must submit the &#x60;id&#x60; for the resource that you want to update.</param>
        /// <param name="mediumOfInstructionDescriptor">The JSON representation of the \&quot;mediumOfInstructionDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record changed by someone else since it was read. \n *Usage: GET and then UPDATE*\nIf you intend to perform an update to an existing resource, first perform a &#x60;GET&#x60; request on that resource. Then, in your &#x60;PUT&#x60; request, perform a &#x60;PUT&#x60; of a JSON object with the contents that you received on the &#x60;GET&#x60;. This will ensure that your object has an &#x60;_etag&#x60; property to include here in the &#x60;If-Match&#x60; header.\nIf the resource was updated on the server since you performed your &#x60;GET&#x60; request, then a &#x60;412 Precondition Failed&#x60; response will be returned containing the updated resource. This allows your consumer to reliably update or delete existing resources without running into issues due to stale _etag values. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling MediumOfInstructionDescriptorsApi->PutMediumOfInstructionDescriptor");
            
            // verify the required parameter 'mediumOfInstructionDescriptor' is set
            if (mediumOfInstructionDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'mediumOfInstructionDescriptor' when calling MediumOfInstructionDescriptorsApi->PutMediumOfInstructionDescriptor");
            
            // Same request shape as the synchronous replace.
            var localVarPath = "/ralvobex/mediumOfInstructionDescriptors/{id}";
            var localVarPathParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarQueryParams = new SystemCollectionsGeneric.List<KeyValuePair<string,string>>();
            // Per-call copy of the defaults.
            var localVarHeaderParams = new SystemCollectionsGeneric.Dictionary<string, string>(this.Configuration.DefaultHeader);
            var localVarFormParams = new SystemCollectionsGeneric.Dictionary<string, string>();
            var localVarFileParams = new SystemCollectionsGeneric.Dictionary<string, FileParameter>();
            SystemObject localVarPostBody = null;
            
            // to determine the Content-Type header
            SystemString[] localVarHttpContentTypes = new SystemString[] {
                    "application/json"
                };
            // JSON body.
            SystemString localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            
            // to determine the Accept header
            SystemString[] localVarHttpHeaderAccepts = new SystemString[] {
                "application/json"
            };
            // A null result means no Accept header.
            SystemString localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Always taken after the guard.
            if (id != null) localVarPathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                                                   // header parameter
            if (ifMatch != null)
            {
                // Conditional replace. Add throws if the header is already a default.
                localVarHeaderParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // Serialized into the request body.
            if (mediumOfInstructionDescriptor != null && mediumOfInstructionDescriptor.GetType() != typeof(byte[]))
            {
                localVarPostBody = this.Configuration.ApiClient.Serialize(mediumOfInstructionDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = mediumOfInstructionDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites rather than throwing.
                localVarHeaderParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
             
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);
            
            // Kept for the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous form.
                Exception exception = ExceptionFactory("PutMediumOfInstructionDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Status and headers only.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                 null);
            
        }
    }
}
