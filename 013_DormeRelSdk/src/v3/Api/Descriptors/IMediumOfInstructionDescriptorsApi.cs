/*
 * Declares the client contract for reading, creating, replacing and deleting medium-of-instruction
 * descriptor records, typed on RalvoBexMediumOfInstructionDescriptor and DeletedResource. Each of
 * six operations is offered in four shapes: a blocking call that returns just the payload, a
 * blocking WithHttpInfo call that wraps it in ApiResponse<T>, and Task-returning versions of both.
 * A C# interface holds no instance state, and nothing in these signatures ties one call to
 * another. Every optional parameter defaults to null, so callers name only the ones they set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IMediumOfInstructionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return gives the caller no response to inspect; the WithHttpInfo form below
        /// returns one.
        /// </summary>
        void DeleteMediumOfInstructionDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Typed as object because the operation has no model to return; use this form when the
        /// outcome itself needs checking.
        /// </summary>
        ApiResponse<object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries rather than descriptor models, and unlike the main list
        /// query it takes no totalCount and no descriptor-id filter; offset and limit are int?
        /// while the two change-version bounds are long?.
        /// </summary>
        List<DeletedResource> DeletesMediumOfInstructionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Of the two list queries, only this one has totalCount and an int?
        /// mediumOfInstructionDescriptorId filter; with positional arguments,
        /// GetMediumOfInstructionDescriptors(0, 25) sets offset 0 and limit 25 and leaves the other
        /// five null.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one record by a string id, unlike the int? filter on the list query;
        /// ifNoneMatch and snapshotIdentifier stay null when omitted.
        /// </summary>
        RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model: there is no id or ifMatch parameter, unlike Put.
        /// </summary>
        void PostMediumOfInstructionDescriptor(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        ApiResponse<object> PostMediumOfInstructionDescriptorWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// The id is passed apart from the model and comes first, so positional callers must keep
        /// that order; ifMatch is optional and last.
        /// </summary>
        void PutMediumOfInstructionDescriptor(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        ApiResponse<object> PutMediumOfInstructionDescriptorWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning counterparts start here, in the same order and with the same
        /// parameters and defaults as the blocking methods above, so changing one signature means
        /// changing its three siblings to match.
        /// </summary>
        Task DeleteMediumOfInstructionDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostMediumOfInstructionDescriptorAsync(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        Task<ApiResponse<object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        Task PutMediumOfInstructionDescriptorAsync(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
    }
}
