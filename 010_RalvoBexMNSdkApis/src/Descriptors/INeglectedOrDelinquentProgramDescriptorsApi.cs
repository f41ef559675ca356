/*
 * Declares the client contract for neglected-or-delinquent program descriptors, following the same
 * layout as the model entity and monitored descriptor interfaces. Seven operations each appear in
 * four shapes: plain, ApiResponse-wrapped WithHttpInfo, and an async version of each returning
 * Task. Reads return RalvoBexNeglectedOrDelinquentProgramDescriptor values or TrackedChanges
 * records for deletions and key changes, and writes take the descriptor as a body. Signatures here
 * must stay in step with the implementing class and with the async block, which repeats every
 * synchronous member.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface INeglectedOrDelinquentProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string. ifMatch is optional, and leaving it null means the caller supplies
        /// no value for it.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The same operation as DeleteNeglectedOrDelinquentProgramDescriptorById, but it returns
        /// the ApiResponse&lt;Object&gt; wrapper instead of void.
        /// </summary>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete records. The
        /// six optional arguments are offset and limit as int?, the two change-version bounds as
        /// long?, totalCount as bool? and snapshotIdentifier as a string.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete> DeletesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletion and key-change queries only by the int?
        /// neglectedOrDelinquentProgramDescriptorId filter. That filter sits before
        /// snapshotIdentifier, so positional callers must account for it.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The wrapped form returns ApiResponse around the whole list, not around each element.
        /// </summary>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor, not a list. It takes ifNoneMatch, while the write members take
        /// ifMatch.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange entries and
        /// takes the same arguments as DeletesNeglectedOrDelinquentProgramDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange> KeyChangesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create call takes only the descriptor body, so there is no id or ifMatch to pass.
        /// </summary>
        void PostNeglectedOrDelinquentProgramDescriptor(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        ApiResponse<Object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// The replace call requires both the string id and the body. Only ifMatch may be left
        /// null.
        /// </summary>
        void PutNeglectedOrDelinquentProgramDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        /// <summary>
        /// Every member from here down is the async twin of a synchronous member above, with
        /// identical parameters and defaults. A void result becomes a bare Task, and any other
        /// result T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra neglectedOrDelinquentProgramDescriptorId filter in the same sixth
        /// position as the synchronous list query.
        /// </summary>
        Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async WithHttpInfo form nests the single descriptor as
        /// Task&lt;ApiResponse&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;&gt;.
        /// </summary>
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create still takes only the body. Its WithHttpInfo twin returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PostNeglectedOrDelinquentProgramDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        Task PutNeglectedOrDelinquentProgramDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        /// <summary>
        /// This last member brings the interface to 28 declarations, matching the other two
        /// descriptor interfaces one for one.
        /// </summary>
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
    }
}
