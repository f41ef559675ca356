/*
 * Declares the client contract for one descriptor resource. The operations are: delete by id, list
 * deletion records, list or fetch descriptors, list key-change records, create and replace. Each
 * operation has four forms: a synchronous call returning just the payload, a synchronous
 * WithHttpInfo call returning an ApiResponse wrapper, and Task-returning asynchronous versions of
 * both. All four forms share one parameter list. Any implementing class must supply every one of
 * these members as well as those inherited from IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a reference of this type also exposes that interface's members.
    /// Adding or changing a member here forces a change in every implementing class.
    /// </summary>
    public interface ICharterApprovalAgencyTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identifies the record by a string id, and ifMatch defaults to null. Nothing is returned,
        /// so a caller that needs the response wrapper must use the WithHttpInfo form.
        /// </summary>
        void DeleteCharterApprovalAgencyTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the call above, but returns an ApiResponse whose payload is
        /// typed only as Object, because no model type is declared for a delete result.
        /// </summary>
        ApiResponse<Object> DeleteCharterApprovalAgencyTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All paging and change-window arguments are nullable and default to null, so callers name
        /// only the ones they set. Offset and limit are int?, while the change versions are long?.
        /// Returns deletion-tracking records rather than descriptors, and takes no descriptor id
        /// filter.
        /// </summary>
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete> DeletesCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only listing here with an extra int? filter, placed before snapshotIdentifier.
        /// Inserting a parameter anywhere but the end could shift positional callers' arguments or
        /// stop them compiling.
        /// </summary>
        List<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by a string id, whereas the listing filter above is an int?, so
        /// the two identifiers are not interchangeable.
        /// </summary>
        RalvoBexCharterApprovalAgencyTypeDescriptor GetCharterApprovalAgencyTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletion listing's exact parameter list but returns key-change records, so
        /// both can be driven by the same paging and version values.
        /// </summary>
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange> KeyChangesCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch argument, unlike the replace call below.
        /// </summary>
        void PostCharterApprovalAgencyTypeDescriptor(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        ApiResponse<Object> PostCharterApprovalAgencyTypeDescriptorWithHttpInfo(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        /// <summary>
        /// Needs both the string id and the full model; ifMatch is the only optional argument and
        /// comes last.
        /// </summary>
        void PutCharterApprovalAgencyTypeDescriptor(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCharterApprovalAgencyTypeDescriptorWithHttpInfo(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member above is repeated asynchronously. Void calls
        /// become Task, and value-returning ones become Task&lt;T&gt; of the same type, with
        /// unchanged parameters.
        /// </summary>
        System.Threading.Tasks.Task DeleteCharterApprovalAgencyTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCharterApprovalAgencyTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>>> DeletesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>>> GetCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCharterApprovalAgencyTypeDescriptorAsync(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        System.Threading.Tasks.Task PutCharterApprovalAgencyTypeDescriptorAsync(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
    }
}
