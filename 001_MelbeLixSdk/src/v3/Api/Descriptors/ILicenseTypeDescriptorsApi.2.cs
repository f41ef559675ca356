using System;
using System.Threading.Tasks;
using System.Linq;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Synchronous contract for license type descriptors. Every member has an Async twin below
    /// taking identical parameters. Keep both in step, along with the sibling descriptor interfaces
    /// that share this layout.
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one entry by string resource id. A supplied ifMatch goes out as If-Match, so
        /// under HTTP semantics an outdated ETag is refused with 412 Precondition Failed. The Async
        /// docs name ApiException for failed calls.
        /// </summary>
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse wrapper. The payload type is Object since a
        /// delete has no typed body.
        /// </summary>
        ApiResponse<Object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads removed entries only, by change version. With offset 40 and limit 20 the first 40
        /// matches are skipped and at most 20 follow. No totalCount parameter exists, so callers
        /// page until a short or empty list.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor> DeletesLicenseTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// WithHttpInfo form of the deletes query, with identical filters.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>> DeletesLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Lists live entries inside the change-version window; for example minChangeVersion 10 and
        /// maxChangeVersion 20 limit results to that span. licenseTypeDescriptorId filters on the
        /// numeric id, not the string resource id.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        /// <summary>
        /// Only this form exposes the Total-Count header that totalCount asks for. A bare List
        /// return cannot carry response headers.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        /// <summary>
        /// ifNoneMatch carries an earlier ETag as If-None-Match. Under HTTP semantics, when nothing
        /// has changed the server answers 304 Not Modified without a body.
        /// </summary>
        RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// WithHttpInfo form of the single read, for callers that keep the returned ETag to reuse
        /// as ifNoneMatch or ifMatch.
        /// </summary>
        ApiResponse<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upsert keyed on the body's natural key values, per the Async docs. A repeated key
        /// updates the existing entry instead of adding one.
        /// </summary>
        void PostLicenseTypeDescriptor(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// WithHttpInfo form of the upsert. It returns Object because no typed result comes back.
        /// </summary>
        ApiResponse<Object> PostLicenseTypeDescriptorWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// Updates by resource id, not by natural key as Post does. A supplied ifMatch makes the
        /// write conditional on the ETag still being current.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// WithHttpInfo form of the update, with the same id, body and ifMatch rules.
        /// </summary>
        ApiResponse<Object> PutLicenseTypeDescriptorWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific licenseTypeDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// A (delete) A specific licenseTypeDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>> DeletesLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// A (deletes) Retrieves all deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A (get) A collection of LicenseTypeDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="licenseTypeDescriptorId">A unique system-generated value that identifies the license type descriptor. (optional)</param>
        /// <returns>Task of System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor></returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);

        /// <summary>
        /// A (get) A collection of LicenseTypeDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the items that should be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the items that should be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="licenseTypeDescriptorId">A unique system-generated value that identifies the license type descriptor. (optional)</param>
        /// <returns>Task of ApiResponse (System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        /// <summary>
        /// A (get) A specific licenseTypeDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of RalvoBexLicenseTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// A (get) A specific licenseTypeDescriptor using the resource's \"id\".
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLicenseTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="licenseTypeDescriptor">The JSON representation of the \&quot;licenseTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLicenseTypeDescriptorAsync(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);

        /// <summary>
        /// A (post) Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="licenseTypeDescriptor">The JSON representation of the \&quot;licenseTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="licenseTypeDescriptor">The JSON representation of the \&quot;licenseTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLicenseTypeDescriptorAsync(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// A (put) Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="licenseTypeDescriptor">The JSON representation of the \&quot;licenseTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">Used to protect updates from overlapping requests from overwriting each other. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
    }
}
