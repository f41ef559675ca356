/*
 * Declares the SDK contract for student identification system descriptor resources: delete by id,
 * list with paging and change-version bounds, fetch by id, list delete and key-change records,
 * create, and replace. Each operation appears four times: a synchronous call returning the model,
 * a synchronous call returning that model inside ApiResponse, and Task-based forms of both.
 * Delete, post and put have no model to return, so their short forms are void or plain Task and
 * their WithHttpInfo forms return ApiResponse<Object>. No shared state or call order is declared
 * here; any of that belongs to the implementation.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must supply that interface's members as well
    /// as the 28 methods listed here.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string and ifMatch is optional; because the return type is void, a
        /// caller that needs the response wrapper uses the WithHttpInfo form on the next line
        /// instead.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null, so a caller passes only what it
        /// needs, for example offset: 50, limit: 25 to ask for the third block of 25 records; the
        /// change-version bounds are long rather than int.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete> DeletesStudentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the delete and key-change listings, this list takes an extra
        /// studentIdentificationSystemDescriptorId filter ahead of snapshotIdentifier, which moves
        /// snapshotIdentifier from sixth to seventh place; positional callers copying a Deletes
        /// call would pass the snapshot into the id slot, so named arguments are the safer form.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, and returns a single
        /// model rather than a list.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list and order as the delete listing above; only the element type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange> KeyChangesStudentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id and no ifMatch, whereas put below takes the id
        /// first, then the model, then the optional ifMatch.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor (RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        ApiResponse<Object> PostStudentIdentificationSystemDescriptorWithHttpInfo (RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        void PutStudentIdentificationSystemDescriptor (string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStudentIdentificationSystemDescriptorWithHttpInfo (string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each Task-based member mirrors one synchronous member above with the same
        /// parameters, order and defaults; a change to one signature needs the matching change in
        /// its counterpart to keep the sets aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentIdentificationSystemDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// The wrapper forms use the suffix AsyncWithHttpInfo, not WithHttpInfoAsync, which matters
        /// when searching for or adding members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>>> KeyChangesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentIdentificationSystemDescriptorAsync (RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo (RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutStudentIdentificationSystemDescriptorAsync (string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo (string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
