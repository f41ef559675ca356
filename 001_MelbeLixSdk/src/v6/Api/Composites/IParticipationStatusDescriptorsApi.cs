/*
 * Declares the full set of calls for RalvoBexParticipationStatusDescriptor records: delete by id,
 * list, fetch by id, create and replace, plus two change feeds typed as TrackedChanges delete and
 * key-change entries. The members follow a fixed grid. Each operation has a synchronous form, a
 * synchronous WithHttpInfo form that returns ApiResponse<T>, and matching asynchronous forms
 * returning Task or Task<T>. Where an operation yields nothing, the plain form is void or Task and
 * the WithHttpInfo form carries ApiResponse<object>. Implementations must also satisfy
 * IApiAccessor, which this interface extends.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
	public interface IParticipationStatusDescriptorsApi : IApiAccessor
	{
	    #region Synchronous Operations
        /// <summary>
        /// The record is addressed by a string id. ifMatch is an optional string that defaults to
        /// null, so a one-argument call is valid.
        /// </summary>
        void DeleteParticipationStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteParticipationStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The result type is the delete tracking entry list, not status descriptors. Paging uses
        /// int? offset and limit, the version window uses long? bounds, and totalCount is a bool?.
        /// A null in any of them is simply the default value.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete> DeletesParticipationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter participationStatusDescriptorId is an int?, while the by-id calls below take
        /// a string id. Callers moving between the two forms must convert. The filter comes just
        /// before snapshotIdentifier, which matters for positional arguments.
        /// </summary>
        List<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields one RalvoBexParticipationStatusDescriptor. Both optional strings follow the id,
        /// and ifNoneMatch comes before snapshotIdentifier.
        /// </summary>
        RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list and order with the deletes query. Only the element type of the
        /// returned list differs: key-change entries instead of delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange> KeyChangesParticipationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts the complete descriptor as its single argument. No separate id is passed, in
        /// contrast to Put.
        /// </summary>
        void PostParticipationStatusDescriptor (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        ApiResponse<object> PostParticipationStatusDescriptorWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// The id and body are separate arguments, followed by an optional ifMatch. The void result
        /// leaves the WithHttpInfo overload as the only synchronous way to receive a response
        /// object.
        /// </summary>
        void PutParticipationStatusDescriptor (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutParticipationStatusDescriptorWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
	    #endregion Synchronous Operations
	    #region Asynchronous Operations
        /// <summary>
        /// Every asynchronous member repeats its synchronous counterpart's parameters and defaults
        /// exactly. Only the return types change to Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteParticipationStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? participationStatusDescriptorId filter stays in the same slot as in the
        /// synchronous list call.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous key-change query keeps the deletes-query parameter order, just as the
        /// synchronous pair does.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>> KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostParticipationStatusDescriptorAsync (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostParticipationStatusDescriptorAsyncWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// The asynchronous Put keeps the id, body, ifMatch order of its synchronous form.
        /// </summary>
        System.Threading.Tasks.Task PutParticipationStatusDescriptorAsync (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutParticipationStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
	    #endregion Asynchronous Operations
	}
}
