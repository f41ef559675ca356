/*
 * Declares the client contract for charter approval agency type descriptor records, matching the
 * career pathway descriptor interface member for member apart from resource, parameter and model
 * names. The seven operations, delete by id, list, fetch by id, tracked deletes, tracked key
 * changes, create and replace, each appear in plain and WithHttpInfo forms, synchronous and
 * Task-based, for 28 members. The WithHttpInfo forms wrap the plain return type in ApiResponse,
 * using Object where the plain form returns nothing, and every optional parameter is nullable with
 * a null default.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer supplies that interface's members alongside the ones
    /// below.
    /// </summary>
    public interface ICharterApprovalAgencyTypeDescriptorsApi : IApiAccessor
    {

        void DeleteCharterApprovalAgencyTypeDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteCharterApprovalAgencyTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Shares its six-parameter list with KeyChangesCharterApprovalAgencyTypeDescriptors;
        /// neither takes a record filter, and each parameter stays null unless set, e.g. passing
        /// only minChangeVersion: 100 leaves the other five null.
        /// </summary>
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete> DeletesCharterApprovalAgencyTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The charterApprovalAgencyTypeDescriptorId filter is int?, distinct from the string id
        /// that the ById, delete and put members take; it sits between totalCount and
        /// snapshotIdentifier, so a positional call must supply all six earlier values to reach
        /// snapshotIdentifier.
        /// </summary>
        List<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are adjacent optional strings, so swapping them
        /// positionally compiles unnoticed; the write members use ifMatch instead.
        /// </summary>
        RalvoBexCharterApprovalAgencyTypeDescriptor GetCharterApprovalAgencyTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange> KeyChangesCharterApprovalAgencyTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the model, while replacement adds a required string id before the
        /// model and an optional ifMatch after it.
        /// </summary>
        void PostCharterApprovalAgencyTypeDescriptor (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);

        ApiResponse<Object> PostCharterApprovalAgencyTypeDescriptorWithHttpInfo (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);

        void PutCharterApprovalAgencyTypeDescriptor (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutCharterApprovalAgencyTypeDescriptorWithHttpInfo (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Task-based members start here and mirror the synchronous ones above with identical
        /// parameters and defaults; void sync forms become a bare Task and the rest become a Task
        /// of the same return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteCharterApprovalAgencyTypeDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCharterApprovalAgencyTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>>> DeletesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>>> GetCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCharterApprovalAgencyTypeDescriptorAsync (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        /// <summary>
        /// Its WithHttpInfo twin below returns Task&lt;ApiResponse&lt;Object&gt;&gt;, the only
        /// async replacement form that hands a response back to the caller.
        /// </summary>
        System.Threading.Tasks.Task PutCharterApprovalAgencyTypeDescriptorAsync (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
    }
}
