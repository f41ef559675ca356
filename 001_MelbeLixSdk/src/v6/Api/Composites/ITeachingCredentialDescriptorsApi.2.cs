using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITeachingCredentialDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void DeleteTeachingCredentialDescriptorById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse with http headers and status code</returns>
        ApiResponse<Object> DeleteTeachingCredentialDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete> DeletesTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> DeletesTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        List<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>RalvoBexTeachingCredentialDescriptor</returns>
        RalvoBexTeachingCredentialDescriptor GetTeachingCredentialDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>ApiResponse of RalvoBexTeachingCredentialDescriptor</returns>
        ApiResponse<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange> KeyChangesTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> KeyChangesTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        void PostTeachingCredentialDescriptor(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);

        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostTeachingCredentialDescriptorWithHttpInfo(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void PutTeachingCredentialDescriptor(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutTeachingCredentialDescriptorWithHttpInfo(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteTeachingCredentialDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTeachingCredentialDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> DeletesTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>>> DeletesTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTeachingCredentialDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="teachingCredentialDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTeachingCredentialDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTeachingCredentialDescriptor>>> GetTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of RalvoBexTeachingCredentialDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse (RalvoBexTeachingCredentialDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> KeyChangesTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>>> KeyChangesTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostTeachingCredentialDescriptorAsync(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);

        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTeachingCredentialDescriptorAsyncWithHttpInfo(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutTeachingCredentialDescriptorAsync(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="teachingCredentialDescriptor">Partial or full representation of a 'TeachingCredentialDescriptor' Resource. For complete TeachingCredentialDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTeachingCredentialDescriptorAsyncWithHttpInfo(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
