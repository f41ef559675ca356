/*
 * Declares the client contract for the entry grade level reason descriptor resource. It covers
 * seven operations: delete by id, list deletions, list records, get by id, list key changes,
 * create and replace. Each has a method returning just the payload, or nothing, and a WithHttpInfo
 * method returning ApiResponse around that payload. Both forms are duplicated as Task-returning
 * Async methods, giving 28 members. The deletions, records and key-change lists take the same
 * optional paging, change-version, totalCount and snapshot arguments, and the records list alone
 * adds an id filter.
 */
using System.Collections.Generic;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.v6.Models.Descriptors;

namespace RalvoBex.NorlaNix.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry those members as well as the 28 declared
    /// here.
    /// </summary>
    public interface IEntryGradeLevelReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void. Switch to the WithHttpInfo form below to receive
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteEntryGradeLevelReasonDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument defaults to null, so calling with no arguments is valid. The
        /// minChangeVersion and maxChangeVersion bounds are long?, offset and limit are int?, and
        /// totalCount is bool?.
        /// </summary>
        List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete> DeletesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? entryGradeLevelReasonDescriptorId filter sits between totalCount and
        /// snapshotIdentifier. Positional callers copying arguments from the deletions list must
        /// insert a value, or null, there. Otherwise their snapshot string lands in the wrong slot
        /// and fails to compile.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks a record up by string id, not by the int? filter used in the records list. It
        /// accepts ifNoneMatch, while delete and replace accept ifMatch.
        /// </summary>
        RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the deletions list's arguments. It differs only in returning KeyChange
        /// change records.
        /// </summary>
        List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange> KeyChangesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts only the model and returns void.
        /// </summary>
        void PostEntryGradeLevelReasonDescriptor(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        ApiResponse<object> PostEntryGradeLevelReasonDescriptorWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        /// <summary>
        /// Replace needs the string id as well as the model, with ifMatch optional and last.
        /// </summary>
        void PutEntryGradeLevelReasonDescriptor(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        ApiResponse<object> PutEntryGradeLevelReasonDescriptorWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async block mirrors the synchronous methods above with the same arguments and
        /// defaults. Only the return types change, from void to Task and from T to Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEntryGradeLevelReasonDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra entryGradeLevelReasonDescriptorId filter in the same position as its
        /// synchronous counterpart.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>>> KeyChangesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting create yields no value. The AsyncWithHttpInfo form returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostEntryGradeLevelReasonDescriptorAsync(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        /// <summary>
        /// Keeps the id, model, optional ifMatch order of the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutEntryGradeLevelReasonDescriptorAsync(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    }
}
