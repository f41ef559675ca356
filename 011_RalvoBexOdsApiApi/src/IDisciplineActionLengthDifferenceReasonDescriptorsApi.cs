/*
 * Declares the client contract for a descriptor resource with the longest type name of the group,
 * using the same six operations: delete by id, list deletions, list, get by id, create and update.
 * A caller picks one of four shapes for each operation: plain or WithHttpInfo, synchronous or
 * Async. WithHttpInfo keeps the parameters and wraps the result in ApiResponse, using Object where
 * the plain form is void. Async wraps whichever result applies in a Task.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations must supply these 24 members in addition to the members of IApiAccessor.
    /// </summary>
    public interface IDisciplineActionLengthDifferenceReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// ifMatch is optional. Only the string id is required to delete a single resource.
        /// </summary>
        void DeleteDisciplineActionLengthDifferenceReasonDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries and lacks both totalCount and the
        /// disciplineActionLengthDifferenceReasonDescriptorId filter found on the list call below.
        /// </summary>
        List<DeletedResource> DeletesDisciplineActionLengthDifferenceReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable and defaults to null. For example, a call that supplies only
        /// offset and limit leaves the change-version range, totalCount, the id filter and
        /// snapshotIdentifier all null.
        /// </summary>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven parameters as the list call above; the result is wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id; the list call's id filter is an int?, so the two are distinct
        /// identifiers at the type level.
        /// </summary>
        RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument; creation has no id or ifMatch.
        /// </summary>
        void PostDisciplineActionLengthDifferenceReasonDescriptor (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <summary>
        /// Updating needs the string id and the full model; ifMatch comes last because it has a
        /// default value.
        /// </summary>
        void PutDisciplineActionLengthDifferenceReasonDescriptor (string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Same three parameters; void becomes ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo (string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async mirror of the synchronous region. Names gain an Async suffix placed before any
        /// WithHttpInfo, and parameters are unchanged.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Task&lt;List&lt;DeletedResource&gt;&gt;, with the same five optional parameters as the
        /// synchronous deletions list.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async by-id fetch keeps ifNoneMatch and snapshotIdentifier optional, as in its
        /// synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task, since the synchronous create is void.
        /// </summary>
        System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync (string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member, Task&lt;ApiResponse&lt;Object&gt;&gt; for the update. It completes the
        /// four shapes (plain, WithHttpInfo, Async and AsyncWithHttpInfo) for the update operation.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
