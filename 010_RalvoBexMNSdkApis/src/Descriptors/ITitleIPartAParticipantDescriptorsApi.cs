/*
 * Declares the client-side contract for the Title I Part A participant descriptor resource:
 * removal by id, a pageable list read, a single-item read, two change-tracking list queries,
 * creation and replacement. Each operation comes in four forms, synchronous or Task-returning, and
 * each of those either unwrapped or wrapped in ApiResponse<T> through the WithHttpInfo suffix. T
 * is the unwrapped form's result, and operations that yield nothing use ApiResponse<object>. The
 * interface holds no state and requires no call order; implementers and callers share only these
 * signatures and their null defaults.
 */
using System.Net.Mime;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
	/// <summary>
	/// Extends IApiAccessor, so an implementer must also supply that interface's members. Adding
	/// any method here breaks every existing implementation until the method is added there too.
	/// </summary>
	public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// Optional defaults are taken from the type the call is made through, so a call through
		/// this interface gets null for ifMatch whatever default an implementing class declares.
		/// The id is a string here and in the by-id read and the replace call, while the list
		/// filter takes an int?, so a caller holding a numeric key must convert it.
		/// </summary>
		void DeleteTitleIPartAParticipantDescriptorById(string id, string ifMatch = null);
		/// <summary>
		/// Same inputs as the void form; the only difference is the ApiResponse&lt;object&gt;
		/// wrapper around the outcome.
		/// </summary>
		ApiResponse<object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Takes the same six parameters, in the same order, as the KeyChanges query. All six are
		/// nullable and default to null, so a bare call sends no paging, version bounds, count flag
		/// or snapshot. Its element type, the Delete tracked-change record, differs from the plain
		/// list read.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete> DeletesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// The descriptor-id filter sits between totalCount and snapshotIdentifier. A positional
		/// call that wants a snapshot must therefore pass a value or null for the filter first;
		/// named arguments avoid that shift.
		/// </summary>
		System.Collections.Generic.List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns a single descriptor rather than a list. It takes ifNoneMatch where delete and
		/// replace take ifMatch, and it also accepts snapshotIdentifier, which none of the write
		/// operations do.
		/// </summary>
		RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns KeyChange tracked-change records. Its parameters are identical to the Deletes
		/// query, so the two can be driven from the same offset, limit and version-range values.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange> KeyChangesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creation takes only the body, with no id and no ifMatch, unlike the replace operation,
		/// which needs both the id and the body.
		/// </summary>
		void PostTitleIPartAParticipantDescriptor(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
		ApiResponse<object> PostTitleIPartAParticipantDescriptorWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
		/// <summary>
		/// The id and the body are separate arguments, so nothing in the signature ties one to the
		/// other.
		/// </summary>
		void PutTitleIPartAParticipantDescriptor(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
		ApiResponse<object> PutTitleIPartAParticipantDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);

		#region Asynchronous Operations
		/// <summary>
		/// The asynchronous members mirror the synchronous ones name for name, with Async placed
		/// before any WithHttpInfo suffix, and take identical parameters. None of them accepts a
		/// CancellationToken.
		/// </summary>
		System.Threading.Tasks.Task DeleteTitleIPartAParticipantDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Keeps the synchronous parameter order, so the positional shift before snapshotIdentifier
		/// applies here as well.
		/// </summary>
		System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>>> KeyChangesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns a plain Task with no result. Only the AsyncWithHttpInfo twin exposes an
		/// ApiResponse&lt;object&gt; once it completes.
		/// </summary>
		System.Threading.Tasks.Task PostTitleIPartAParticipantDescriptorAsync(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
		System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
		System.Threading.Tasks.Task PutTitleIPartAParticipantDescriptorAsync(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
