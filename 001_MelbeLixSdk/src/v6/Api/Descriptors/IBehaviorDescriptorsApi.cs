/*
 * Declares the same seven-operation contract for RalvoBexBehaviorDescriptor records, each in
 * plain, WithHttpInfo, async and async WithHttpInfo form. The members that return data are the two
 * gets and the two tracked-change lists. Delete, create and replace return nothing in their plain
 * form, and ApiResponse<Object> in their WithHttpInfo form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Any class implementing this must also implement IApiAccessor. A reference of this type can be
  /// used wherever an IApiAccessor is expected.
  /// </summary>
  public interface IBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The delete member is DeleteBehaviorDescriptorById while the lookup is
        /// GetBehaviorDescriptorsById. Searches for either must use its exact singular or plural
        /// form.
        /// </summary>
        void DeleteBehaviorDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexBehaviorDescriptorDelete entries, a type named apart from
        /// RalvoBexBehaviorDescriptor. It takes the same six optional arguments as the key-change
        /// list.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorDelete> DeletesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven optional arguments, one more than the tracked-change lists:
        /// behaviorDescriptorId, an int?, sits sixth, before snapshotIdentifier.
        /// </summary>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only this lookup and its variants take ifNoneMatch. snapshotIdentifier is accepted here
        /// and on the three lists, but not on delete, create or replace.
        /// </summary>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexBehaviorDescriptorKeyChange entries, a type separate from
        /// the deletions list's element type.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange> KeyChangesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostBehaviorDescriptor (RalvoBexBehaviorDescriptor behaviorDescriptor);
        ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// The optional third argument shares the name ifMatch with the delete member; create has
        /// no such argument.
        /// </summary>
        void PutBehaviorDescriptor (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members repeat the synchronous set one for one, with Async placed
        /// before WithHttpInfo in each name.
        /// </summary>
        System.Threading.Tasks.Task DeleteBehaviorDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting gives a single RalvoBexBehaviorDescriptor, matching the return type of the
        /// synchronous GetBehaviorDescriptorsById.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>> KeyChangesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its synchronous form, this takes the record as the sole required argument and
        /// returns a Task that carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostBehaviorDescriptorAsync (RalvoBexBehaviorDescriptor behaviorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor);
        System.Threading.Tasks.Task PutBehaviorDescriptorAsync (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, the async counterpart of
        /// PutBehaviorDescriptorWithHttpInfo, with id and record required and ifMatch optional.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
