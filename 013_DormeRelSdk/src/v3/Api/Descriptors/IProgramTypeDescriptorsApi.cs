/*
 * Specifies the client contract for program type descriptors, covering removal by id, a
 * deleted-resource query, list and single-record reads, and post and put writes. Every operation
 * is declared in both synchronous and Task-based forms. Each of those forms comes again with and
 * without the WithHttpInfo suffix, which swaps the bare result for an ApiResponse wrapper.
 * Parameters mirror across the four forms of an operation, so the list query always takes seven
 * optional arguments and the put always takes id, body and an optional ifMatch.
 */
using System;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Implementers must provide all twenty-four members, which split into twelve synchronous and
    /// twelve asynchronous declarations that pair up by name.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Passing only the id leaves ifMatch as null. The id is a string, not the int? used by the
        /// list filter.
        /// </summary>
        void DeleteProgramTypeDescriptorById (string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteProgramTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit, the two long? change-version bounds and snapshotIdentifier,
        /// which is five parameters against seven on the list query.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesProgramTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// A call such as GetProgramTypeDescriptors(0, 25) binds offset to 0 and limit to 25 by
        /// position and leaves the remaining five parameters null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexProgramTypeDescriptor, and both ifNoneMatch and snapshotIdentifier
        /// may be omitted.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostProgramTypeDescriptor (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// Takes the same single body parameter as PostProgramTypeDescriptor and differs from it
        /// only in returning ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> PostProgramTypeDescriptorWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// The id is a string and comes before the body, and ifMatch is the only parameter that may
        /// be dropped.
        /// </summary>
        void PutProgramTypeDescriptor (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutProgramTypeDescriptorWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteProgramTypeDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Wraps ApiResponse&lt;Object&gt; in a Task, so awaiting it yields the type the
        /// synchronous DeleteProgramTypeDescriptorByIdWithHttpInfo returns.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramTypeDescriptorAsync (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostProgramTypeDescriptorAsyncWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// Keeps the id, body, ifMatch order of the synchronous put, so moving between the two
        /// needs no argument changes.
        /// </summary>
        System.Threading.Tasks.Task PutProgramTypeDescriptorAsync (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutProgramTypeDescriptorAsyncWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
    }
}
