using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITeachingCredentialBasisDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void DeleteTeachingCredentialBasisDescriptorById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse with http headers and status code</returns>
        ApiResponse<Object> DeleteTeachingCredentialBasisDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete> DeletesTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete>> DeletesTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        List<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>RalvoBexTeachingCredentialBasisDescriptor</returns>
        RalvoBexTeachingCredentialBasisDescriptor GetTeachingCredentialBasisDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>ApiResponse of RalvoBexTeachingCredentialBasisDescriptor</returns>
        ApiResponse<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange> KeyChangesTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange>> KeyChangesTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        void PostTeachingCredentialBasisDescriptor(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);

        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostTeachingCredentialBasisDescriptorWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void PutTeachingCredentialBasisDescriptor(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutTeachingCredentialBasisDescriptorWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteTeachingCredentialBasisDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTeachingCredentialBasisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete>> DeletesTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete>>> DeletesTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>> GetTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of RalvoBexTeachingCredentialBasisDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse (RalvoBexTeachingCredentialBasisDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange>> KeyChangesTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange>>> KeyChangesTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostTeachingCredentialBasisDescriptorAsync(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);

        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTeachingCredentialBasisDescriptorAsyncWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutTeachingCredentialBasisDescriptorAsync(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialBasisDescriptor">Partial or full representation of a 'TeachingCredentialBasisDescriptor' Resource. For complete TeachingCredentialBasisDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTeachingCredentialBasisDescriptorAsyncWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
