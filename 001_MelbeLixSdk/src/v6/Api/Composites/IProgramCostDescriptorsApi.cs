/*
 * Declares the client contract for a collection of EdfixcrdcProgramCostDescriptor records. The
 * operations are single delete, a deletion-tracking list, a filtered list, read by id, a
 * key-change list, create and replace. Each operation exists as a blocking call, a blocking
 * WithHttpInfo call returning ApiResponse, and Async counterparts of both returning Task. Because
 * the four forms share parameter lists, a parameter added to one must be added to all four to keep
 * implementations consistent. Every optional argument is nullable or a string and defaults to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so any implementing class must also satisfy that interface's members.
    /// </summary>
    public interface IProgramCostDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identifies the record by a string id and returns nothing; ifMatch may be left out.
        /// </summary>
        void DeleteProgramCostDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramCostDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesEdfixcrdcProgramCostDescriptorDelete records rather than cost
        /// descriptors. It shares offset, limit, minChangeVersion, maxChangeVersion, totalCount and
        /// snapshotIdentifier, in that order, with the key-change query.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> DeletesProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>> DeletesProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts the same first five parameters as the deletion list, then an int?
        /// programCostDescriptorId filter, then snapshotIdentifier. A positional call that sets
        /// only snapshotIdentifier must pass null for the six slots before it.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one EdfixcrdcProgramCostDescriptor for a string id; the int? filter of the list
        /// call cannot be passed here without converting it.
        /// </summary>
        EdfixcrdcProgramCostDescriptor GetProgramCostDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange records and takes exactly
        /// the deletion list's parameters.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> KeyChangesProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>> KeyChangesProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation passes only the body. Replacement below adds the string id and an optional
        /// ifMatch. Both return nothing unless the WithHttpInfo form is used.
        /// </summary>
        void PostProgramCostDescriptor(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        ApiResponse<Object> PostProgramCostDescriptorWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        void PutProgramCostDescriptor(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramCostDescriptorWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each member is the Task-returning twin of a blocking member above, with the
        /// same arguments and defaults.
        /// </summary>
        Task DeleteProgramCostDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProgramCostDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>> DeletesProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>>> DeletesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> GetProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        Task<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>> KeyChangesProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>>> KeyChangesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgramCostDescriptorAsync(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        Task<ApiResponse<Object>> PostProgramCostDescriptorAsyncWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        Task PutProgramCostDescriptorAsync(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProgramCostDescriptorAsyncWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
    }
}
