/*
 * Declares the client contract for program characteristic descriptors: delete one by id, read the
 * deletes and key-change feeds, read a page or a single record, create, and replace. Each of these
 * seven operations comes in four forms, giving 28 members. Data goes in as
 * RalvoBexProgramCharacteristicDescriptor on Post and Put and comes back as that model from the
 * two reads, while the two feeds return tracked-change records. The interface holds no state and
 * its signatures impose no call order.
 */
using System;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Changing or adding a member here breaks every implementing class unless the new member has a
    /// default body, so a signature change must reach all implementations.
    /// </summary>
    public interface IProgramCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here, while the list read's programCharacteristicDescriptorId filter
        /// is int?, so one cannot be passed where the other is expected without converting it.
        /// </summary>
        void DeleteProgramCharacteristicDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns void, so this is the
        /// blocking delete to call when the caller needs a return value.
        /// </summary>
        ApiResponse<Object> DeleteProgramCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are both int?, and minChangeVersion and maxChangeVersion are both
        /// long?, so swapping either pair in a signature still compiles and silently rebinds
        /// positional callers; pass these by name.
        /// </summary>
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete> DeletesProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the six feed arguments plus programCharacteristicDescriptorId, placed before
        /// snapshotIdentifier, so a positional call copied from a feed call fails to compile when
        /// its sixth argument is a string.
        /// </summary>
        List<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier but no paging or change-version arguments, and
        /// returns one model rather than a list.
        /// </summary>
        RalvoBexProgramCharacteristicDescriptor GetProgramCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument list as the deletes feed; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange> KeyChangesProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostProgramCharacteristicDescriptor(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        ApiResponse<Object> PostProgramCharacteristicDescriptorWithHttpInfo(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        /// <summary>
        /// Put takes the id as a separate first argument beside the model, with ifMatch last and
        /// optional, whereas Post takes the model alone.
        /// </summary>
        void PutProgramCharacteristicDescriptor(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramCharacteristicDescriptorWithHttpInfo(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms mirror the blocking forms argument for argument; this one completes with
        /// no value, like the void delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>>> DeletesProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>>> GetProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>>> KeyChangesProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramCharacteristicDescriptorAsync(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        System.Threading.Tasks.Task PutProgramCharacteristicDescriptorAsync(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// Delete, Post and Put all return Task&lt;ApiResponse&lt;Object&gt;&gt; in this form, so
        /// only the reads carry a typed payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
    }
}
