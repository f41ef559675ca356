/*
 * Declares the operations on RalvoBexParticipationDescriptor records: read, create, replace and
 * delete them, and list TrackedChanges entries for deletions and key changes. Each of the seven
 * operations comes in four shapes: a plain synchronous call, a synchronous WithHttpInfo call that
 * wraps the result in ApiResponse<T>, and two asynchronous forms returning Task or Task<T>.
 * Operations with no payload use ApiResponse<object> in their WithHttpInfo form, so callers can
 * still get the wrapper. The interface extends IApiAccessor, so any implementation must meet that
 * contract too.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
	public interface IParticipationDescriptorsApi : IApiAccessor
	{
	    #region Synchronous Operations
        /// <summary>
        /// The id here is a string, while the list query filters on participationDescriptorId as an
        /// int?. A caller switching between the by-id calls and the filtered list must convert
        /// between the two types. ifMatch defaults to null and can be omitted.
        /// </summary>
        void DeleteParticipationDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteParticipationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion tracking entries, not descriptors. offset and limit are int?, the
        /// change-version bounds are long? and totalCount is bool?. Each defaults to null, so a
        /// caller passes only the bounds it needs, by name or in this order.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationDescriptorDelete> DeletesParticipationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version parameters as the deletes query, with
        /// participationDescriptorId inserted before snapshotIdentifier. A call that passes
        /// snapshotIdentifier by position must fill the int? slot first, or the string will not
        /// bind.
        /// </summary>
        List<RalvoBexParticipationDescriptor> GetParticipationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. ifNoneMatch and snapshotIdentifier are
        /// optional strings that come after the required id.
        /// </summary>
        RalvoBexParticipationDescriptor GetParticipationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change entries take the same parameter list, in the same order, as the deletes
        /// query. Code that builds paging and version arguments for one can reuse them for the
        /// other.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationDescriptorKeyChange> KeyChangesParticipationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body and has no id parameter, unlike Put, which receives the
        /// id separately from the body.
        /// </summary>
        void PostParticipationDescriptor (RalvoBexParticipationDescriptor participationDescriptor);
        ApiResponse<object> PostParticipationDescriptorWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// The argument order is id, then body, then the optional ifMatch. The void return means
        /// only the WithHttpInfo variant below gives the caller a response object.
        /// </summary>
        void PutParticipationDescriptor (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        ApiResponse<object> PutParticipationDescriptorWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
	    #endregion Synchronous Operations
	    #region Asynchronous Operations
        /// <summary>
        /// The asynchronous block mirrors the synchronous block member for member, with the same
        /// parameters and null defaults. Task stands in for void, and Task&lt;T&gt; stands in for
        /// T.
        /// </summary>
        System.Threading.Tasks.Task DeleteParticipationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorDelete>>> DeletesParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? participationDescriptorId filter sits in the same position as in the
        /// synchronous list call, so argument lists carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>>> KeyChangesParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostParticipationDescriptorAsync (RalvoBexParticipationDescriptor participationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostParticipationDescriptorAsyncWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// As in the synchronous Put, the id and body are separate arguments, and ifMatch remains
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task PutParticipationDescriptorAsync (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutParticipationDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
	    #endregion Asynchronous Operations
	}
}
