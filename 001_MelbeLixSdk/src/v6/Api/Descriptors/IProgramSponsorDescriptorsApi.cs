/*
 * Declares the client contract for program sponsor descriptors. RalvoBexProgramSponsorDescriptor
 * goes in on Post and Put and comes back from the two reads, while the deletes and key-change
 * feeds return separate tracked-change record lists. Seven operations in four forms give 28
 * members, and no call order is imposed by the signatures.
 */
using System;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Same shape again, for the program sponsor code list, with RalvoBex-prefixed models. Each call
    /// has blocking and Task forms, each with a WithHttpInfo variant returning ApiResponse, and all
    /// four must keep identical parameters.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is the only optional argument; id is required in every form of this delete.
        /// </summary>
        void DeleteProgramSponsorDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramSponsorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional and default to null, so
        /// DeletesProgramSponsorDescriptors() with no arguments compiles.
        /// </summary>
        List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete> DeletesProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments, the sixth being the int? programSponsorDescriptorId; to set
        /// only snapshotIdentifier, pass it by name.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both strings, so reordering them would still
        /// compile and silently swap positional callers' values.
        /// </summary>
        RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The element type differs from the deletes feed's
        /// TrackedChangesRalvoBexProgramSponsorDescriptorDelete, though the arguments match.
        /// </summary>
        List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange> KeyChangesProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns void, so the blocking Post gives the caller no return value; its WithHttpInfo
        /// form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostProgramSponsorDescriptor(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        ApiResponse<Object> PostProgramSponsorDescriptorWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// id and model are required and ifMatch is optional; no call in this interface takes both
        /// ifMatch and ifNoneMatch.
        /// </summary>
        void PutProgramSponsorDescriptor(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramSponsorDescriptorWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task form takes its blocking counterpart's name with Async appended, or inserted
        /// before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramSponsorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields one RalvoBexProgramSponsorDescriptor, not a list.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>>> KeyChangesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramSponsorDescriptorAsync(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramSponsorDescriptorAsyncWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task PutProgramSponsorDescriptorAsync(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        /// <summary>
        /// Like every member here it has no body, so an implementing class must supply it along
        /// with the other 27.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramSponsorDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
    }
}
