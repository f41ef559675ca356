using System;
using System.Threading.Tasks;
using System.Linq;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Synchronous contract for limited English proficiency descriptors. Each member has an Async
    /// twin below with the same parameter list. Edit both together and keep the shape shared with
    /// the other descriptor interfaces.
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes a single entry by string resource id. ifMatch becomes an If-Match header, and
        /// under HTTP semantics a stale ETag yields 412 Precondition Failed rather than a removal.
        /// Per the Async docs, a failed call raises ApiException.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, but the ApiResponse wrapper is returned for callers that need the HTTP
        /// details. Object is the payload type because deletes return nothing typed.
        /// </summary>
        ApiResponse<Object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Fetches entries that have been removed, narrowed by change version. Offset 0 with limit
        /// 50 returns at most the first 50 matches, and offset 50 returns the next 50. There is no
        /// totalCount option, so the number of removed entries is not reported.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor> DeletesLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// WithHttpInfo form of the deletes query, with identical filters and the list wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Lists live entries whose change version falls within the given bounds; for example,
        /// minChangeVersion 1000 with maxChangeVersion 1200 restricts results to that span.
        /// limitedEnglishProficiencyDescriptorId filters on the numeric id, which is not the string
        /// id used by ById.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        /// <summary>
        /// Use this form when totalCount is true. The total comes back in the Total-Count response
        /// header, which the List returned by GetLimitedEnglishProficiencyDescriptors cannot hold.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        /// <summary>
        /// ifNoneMatch passes an earlier ETag as If-None-Match. Under HTTP semantics, if the entry
        /// is unchanged the reply is 304 Not Modified with an empty body.
        /// </summary>
        RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// WithHttpInfo form of the single read. It gives access to the response details, such as
        /// the ETag to reuse later as ifNoneMatch or ifMatch.
        /// </summary>
        ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upsert: per the Async docs the service keys on the natural key values in the body, not
        /// on any id. Resending an entry with an existing key updates it instead of adding a second
        /// entry.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        /// <summary>
        /// WithHttpInfo form of the upsert. It returns Object as no typed body comes back.
        /// </summary>
        ApiResponse<Object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        /// <summary>
        /// Updates by resource id, whereas Post matches on natural key values. ifMatch ties the
        /// write to a known ETag, so a change made in between should be refused with 412 rather
        /// than overwritten.
        /// </summary>
        void PutLimitedEnglishProficiencyDescriptor(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        /// <summary>
        /// WithHttpInfo form of the update, with the same id, body and ifMatch rules.
        /// </summary>
        ApiResponse<Object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific limitedEnglishProficiencyDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific limitedEnglishProficiencyDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>> DeletesLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A (get) A collection of LimitedEnglishProficiencyDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="limitedEnglishProficiencyDescriptorId">A unique system-generated value that identifies the limited english proficiency descriptor. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);

        /// <summary>
        /// A (get) A collection of LimitedEnglishProficiencyDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="limitedEnglishProficiencyDescriptorId">A unique system-generated value that identifies the limited english proficiency descriptor. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        /// <summary>
        /// A (get) A specific limitedEnglishProficiencyDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of RalvoBexLimitedEnglishProficiencyDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// A (get) A specific limitedEnglishProficiencyDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLimitedEnglishProficiencyDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="limitedEnglishProficiencyDescriptor">The JSON representation of the \&quot;limitedEnglishProficiencyDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLimitedEnglishProficiencyDescriptorAsync(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);

        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="limitedEnglishProficiencyDescriptor">The JSON representation of the \&quot;limitedEnglishProficiencyDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="limitedEnglishProficiencyDescriptor">The JSON representation of the \&quot;limitedEnglishProficiencyDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLimitedEnglishProficiencyDescriptorAsync(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);

        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="limitedEnglishProficiencyDescriptor">The JSON representation of the \&quot;limitedEnglishProficiencyDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
    }
}
