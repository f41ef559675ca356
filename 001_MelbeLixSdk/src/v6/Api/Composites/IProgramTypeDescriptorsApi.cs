/*
 * Declares the contract for working with RalvoBexProgramTypeDescriptor records, with the same
 * shape as the sponsor-descriptor contract but with its own model and tracked-change types. There
 * are seven operations, each in blocking, blocking WithHttpInfo, async and async WithHttpInfo
 * forms: delete by id, list deletions, list records, fetch by id, list key changes, create and
 * replace. The plain forms return the payload or nothing, and the WithHttpInfo forms wrap it in
 * ApiResponse. No state is shared and no call order is required. Every implementer has to provide
 * all twenty-eight members.
 */
using System;
using System.Collections.Generic;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites {
    /// <summary>
    /// Also inherits IApiAccessor, so implementers owe that interface's members too.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Only id is required; ifMatch may be omitted and stays null. Because this form returns
        /// void, callers who need the response use DeleteProgramTypeDescriptorByIdWithHttpInfo
        /// instead.
        /// </summary>
        void DeleteProgramTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional nullable values. With
        /// DeletesProgramTypeDescriptors(offset: 20, limit: 5), offset is 20, limit is 5, and
        /// minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier remain null.
        /// </summary>
        List<TrackedChangesRalvoBexProgramTypeDescriptorDelete> DeletesProgramTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the int? programTypeDescriptorId filter in sixth position, before
        /// snapshotIdentifier. A positional call with seven arguments therefore puts its sixth
        /// value into that filter, not into snapshotIdentifier.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a string here, unlike the int? programTypeDescriptorId accepted by the list call
        /// above. ifNoneMatch and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list with the Deletes list and returns
        /// TrackedChangesRalvoBexProgramTypeDescriptorKeyChange items instead.
        /// </summary>
        List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange> KeyChangesProgramTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only argument is the model itself; no id or ifMatch value is passed on create.
        /// </summary>
        void PostProgramTypeDescriptor (RalvoBexProgramTypeDescriptor programTypeDescriptor);
        ApiResponse<Object> PostProgramTypeDescriptorWithHttpInfo (RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// Replacement takes the id separately from the model, followed by an optional ifMatch that
        /// defaults to null.
        /// </summary>
        void PutProgramTypeDescriptor(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramTypeDescriptorWithHttpInfo (string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members are Task-based counterparts of the blocking ones above, with the
        /// same parameters and defaults. Only the AsyncWithHttpInfo variants yield an ApiResponse
        /// once awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>>> KeyChangesProgramTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramTypeDescriptorAsync(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramTypeDescriptorAsyncWithHttpInfo (RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task PutProgramTypeDescriptorAsync(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
    }  
}
