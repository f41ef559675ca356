using System;
using System.Threading.Tasks;
using System.Linq;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Synchronous contract for license status descriptors. Each method here has an Async twin
    /// below with the same parameters, so a signature change must be made to both and kept in step
    /// with the three sibling descriptor interfaces of the same shape.
    /// </summary>
    public interface ILicenseStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one entry by its string resource id. ifMatch is sent as an ETag for If-Match:
        /// under HTTP semantics a stale value gets 412 Precondition Failed instead of a delete. Per
        /// the Async twin's docs, failures surface as ApiException.
        /// </summary>
        void DeleteLicenseStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same request as DeleteLicenseStatusDescriptorById, but it returns the ApiResponse
        /// wrapper for callers that need the HTTP details. The body type is Object because a delete
        /// returns no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteLicenseStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns entries that were removed, not live ones, filtered by change version. Paging
        /// example: offset 100 with limit 25 skips the first 100 matches and returns at most the
        /// next 25. There is no totalCount here, so no count comes back to page against.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor> DeletesLicenseStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// WithHttpInfo form of the deletes query. It takes the same filters and wraps the list in
        /// ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>> DeletesLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Lists live entries. The change-version pair bounds the window, so minChangeVersion 500
        /// with maxChangeVersion 900 keeps only changes in that span. licenseStatusDescriptorId is
        /// a numeric id, separate from the string resource id the ById calls take.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        /// <summary>
        /// totalCount only helps through this form. The count arrives in the Total-Count response
        /// header, and the plain List returned by GetLicenseStatusDescriptors has nowhere to carry
        /// headers.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        /// <summary>
        /// ifNoneMatch sends a previously returned ETag as If-None-Match. Under HTTP semantics an
        /// unchanged entry is answered with 304 Not Modified and no body.
        /// </summary>
        RalvoBexLicenseStatusDescriptor GetLicenseStatusDescriptorsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// WithHttpInfo form of the single read. Use it when the caller needs response details such
        /// as the ETag to pass later as ifNoneMatch or ifMatch.
        /// </summary>
        ApiResponse<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upsert: per the Async twin, the service matches on the natural key values inside the
        /// body, not on an id. Posting an entry whose key already exists therefore updates it
        /// rather than adding a second one.
        /// </summary>
        void PostLicenseStatusDescriptor(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// WithHttpInfo form of the upsert. Its body type is Object since nothing typed comes back.
        /// </summary>
        ApiResponse<Object> PostLicenseStatusDescriptorWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// Replaces by resource id, unlike Post, which keys on natural values. ifMatch guards
        /// against overwriting a concurrent change: a stale ETag should be refused with 412 instead
        /// of being applied.
        /// </summary>
        void PutLicenseStatusDescriptor(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// WithHttpInfo form of the update, with the same id, body and ifMatch rules.
        /// </summary>
        ApiResponse<Object> PutLicenseStatusDescriptorWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific licenseStatusDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLicenseStatusDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific licenseStatusDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLicenseStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>> DeletesLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>>> DeletesLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A (get) A collection of LicenseStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="licenseStatusDescriptorId">A unique system-generated value that identifies the license status descriptor. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);

        /// <summary>
        /// A (get) A collection of LicenseStatusDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="licenseStatusDescriptorId">A unique system-generated value that identifies the license status descriptor. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLicenseStatusDescriptor>>> GetLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        /// <summary>
        /// A (get) A specific licenseStatusDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of RalvoBexLicenseStatusDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// A (get) A specific licenseStatusDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLicenseStatusDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="licenseStatusDescriptor">The JSON representation of the \&quot;licenseStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLicenseStatusDescriptorAsync(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);

        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="licenseStatusDescriptor">The JSON representation of the \&quot;licenseStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLicenseStatusDescriptorAsyncWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="licenseStatusDescriptor">The JSON representation of the \&quot;licenseStatusDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLicenseStatusDescriptorAsync(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="licenseStatusDescriptor">The JSON representation of the \&quot;licenseStatusDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLicenseStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
    }
}
