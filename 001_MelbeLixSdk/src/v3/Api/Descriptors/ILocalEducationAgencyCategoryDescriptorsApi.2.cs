using System;
using System.Threading.Tasks;
using System.Linq;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Synchronous contract for local education agency category descriptors. Each member is
    /// mirrored by an Async twin below with the same parameters. Keep both in step and consistent
    /// with the other descriptor interfaces of this layout.
    /// </summary>
    public interface ILocalEducationAgencyCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one entry by its string resource id. A supplied ifMatch is sent as If-Match, so
        /// under HTTP semantics an outdated ETag is refused with 412 Precondition Failed. The Async
        /// docs state that failures raise ApiException.
        /// </summary>
        void DeleteLocalEducationAgencyCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse wrapper for callers that need the HTTP details.
        /// The payload type is Object because a delete yields no typed body.
        /// </summary>
        ApiResponse<Object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns removed entries only, filtered by change version. With offset 200 and limit 100,
        /// the first 200 matches are skipped and up to 100 are returned. No totalCount is offered,
        /// so page until a list comes back shorter than limit.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor> DeletesLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// WithHttpInfo form of the deletes query. It takes the same offset, limit and
        /// change-version filters.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>> DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Lists live entries inside the change-version bounds; for example, minChangeVersion 3000
        /// and maxChangeVersion 3500 keep only changes in that span.
        /// localEducationAgencyCategoryDescriptorId filters by numeric id, distinct from the string
        /// resource id taken by ById.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        /// <summary>
        /// totalCount is only useful through this form. The count is returned in the Total-Count
        /// header, and a plain List result has no way to expose response headers.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        /// <summary>
        /// ifNoneMatch forwards a previously returned ETag as If-None-Match. Under HTTP semantics
        /// an unchanged entry is answered with 304 Not Modified and no body.
        /// </summary>
        RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// WithHttpInfo form of the single read. It suits callers that hold on to the response ETag
        /// for a later ifNoneMatch or ifMatch.
        /// </summary>
        ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upsert keyed on the natural key values within the body, per the Async docs. Posting an
        /// entry whose key already exists updates that entry rather than creating another.
        /// </summary>
        void PostLocalEducationAgencyCategoryDescriptor(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        /// <summary>
        /// WithHttpInfo form of the upsert. Object is the body type since no typed result is
        /// returned.
        /// </summary>
        ApiResponse<Object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        /// <summary>
        /// Updates by resource id, unlike Post, which matches on natural key values. ifMatch makes
        /// the write conditional on the ETag still matching, so a concurrent change should lead to
        /// 412 instead of being overwritten.
        /// </summary>
        void PutLocalEducationAgencyCategoryDescriptor(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// WithHttpInfo form of the update, with the same id, body and ifMatch rules.
        /// </summary>
        ApiResponse<Object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific localEducationAgencyCategoryDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific localEducationAgencyCategoryDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>> DeletesLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A (get) A collection of LocalEducationAgencyCategoryDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptorId">A unique system-generated value that identifies the local education agency category descriptor. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);

        /// <summary>
        /// A (get) A collection of LocalEducationAgencyCategoryDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptorId">A unique system-generated value that identifies the local education agency category descriptor. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        /// <summary>
        /// A (get) A specific localEducationAgencyCategoryDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of RalvoBexLocalEducationAgencyCategoryDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// A (get) A specific localEducationAgencyCategoryDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalEducationAgencyCategoryDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the \&quot;localEducationAgencyCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLocalEducationAgencyCategoryDescriptorAsync(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the \&quot;localEducationAgencyCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the \&quot;localEducationAgencyCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLocalEducationAgencyCategoryDescriptorAsync(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the \&quot;localEducationAgencyCategoryDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
    }
}
