/*
 * Declares a client contract for RalvoBexStaffClassificationDescriptor records with six
 * operations, each in four forms. A form is either synchronous or Task-returning, and returns
 * either the bare result or, through the WithHttpInfo variant, that result inside ApiResponse. The
 * operations are delete by id, list DeletedResource entries, list descriptors, fetch one by id,
 * post a new descriptor and put a replacement. The sync and async members share identical
 * parameter lists, and no state or call order is declared.
 */
namespace RalvoBex.OdsApi.Api
{
    using System;
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    /// <summary>
    /// Implementations must satisfy IApiAccessor too, since this interface extends it.
    /// </summary>
    public interface IStaffClassificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; leaving ifMatch out is indistinguishable from passing null, because
        /// null is its default.
        /// </summary>
        void DeleteStaffClassificationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the delete has no payload type of its own.
        /// </summary>
        ApiResponse<Object> DeleteStaffClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Positional arguments fill offset, limit, minChangeVersion, maxChangeVersion and
        /// snapshotIdentifier in that order, so DeletesStaffClassificationDescriptors(50, 25) means
        /// offset 50 and limit 25.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStaffClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and a staffClassificationDescriptorId filter to the deletes-list
        /// parameters. That filter is an int?, whereas GetStaffClassificationDescriptorsById takes
        /// a string id, so the two values are not interchangeable.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexStaffClassificationDescriptor; ifNoneMatch and
        /// snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexStaffClassificationDescriptor GetStaffClassificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStaffClassificationDescriptor(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        ApiResponse<Object> PostStaffClassificationDescriptorWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        /// <summary>
        /// Put needs both the id and the body, while Post needs only the body, so a replacement's
        /// id is passed apart from the object.
        /// </summary>
        void PutStaffClassificationDescriptor(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStaffClassificationDescriptorWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member is the async counterpart of a sync one above, with the same
        /// parameters and no CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffClassificationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStaffClassificationDescriptor>>> GetStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffClassificationDescriptorAsync(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffClassificationDescriptorAsyncWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        System.Threading.Tasks.Task PutStaffClassificationDescriptorAsync(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
    }
}
