/*
 * Provides the contract for working with reporter description descriptors as seven operations:
 * delete one by id, read deletions, list with filters, read one by id, read key changes, create
 * one and replace one by id. Each operation appears four times, once per pairing of blocking or
 * Task-returning with bare result or ApiResponse wrapper. The wrapper carries the bare form's
 * type, or Object when the bare form returns nothing. The listing and both change feeds accept
 * identical offset, limit, change-version, totalCount and snapshotIdentifier arguments, so a
 * caller can sweep current items, deletions and key changes over one shared range.
 */
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace MelbeLix.Sdk.v6.Api.Descriptors {
	/// <summary>
	/// As a subtype of IApiAccessor, an implementer must cover that contract in addition to these
	/// 28 members: seven operations with four signatures each.
	/// </summary>
	public interface IReporterDescriptionDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
	/// <summary>
	/// Both arguments are strings, so reversing id and ifMatch in a positional call still
	/// type-checks; name the ifMatch argument when supplying it. An omitted ifMatch is null.
	/// </summary>
	void DeleteReporterDescriptionDescriptorById (string id, string ifMatch = null);
	ApiResponse<Object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
	/// <summary>
	/// Each of the six arguments is nullable and defaults to null, so calling with none is allowed.
	/// offset and limit are int?, and the two version bounds are long?. The result holds deletion
	/// records rather than descriptors.
	/// </summary>
	List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete> DeletesReporterDescriptionDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Takes seven optional arguments, the extra one being reporterDescriptionDescriptorId as an
	/// int?. For instance, a call passing only totalCount: true sends null for the other six. The
	/// by-id operations below take id as a string instead.
	/// </summary>
	List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reporterDescriptionDescriptorId = default(int?), string snapshotIdentifier = null);
	ApiResponse<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reporterDescriptionDescriptorId = default(int?), string snapshotIdentifier = null);
	/// <summary>
	/// Requires only id; ifNoneMatch and snapshotIdentifier are null unless given.
	/// </summary>
	RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	/// <summary>
	/// Its parameters match DeletesReporterDescriptionDescriptors one for one, so the arguments
	/// used to read deletions can be reused here to read key changes.
	/// </summary>
	List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange> KeyChangesReporterDescriptionDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Creation needs nothing but the descriptor object; there is no id and no optional argument,
	/// in contrast to the replace operation below.
	/// </summary>
	void PostReporterDescriptionDescriptor (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
	ApiResponse<Object> PostReporterDescriptionDescriptorWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
	/// <summary>
	/// id is required first and the body second, and ifMatch alone may be left out as null. With
	/// the body in the middle, a reversed id and ifMatch will not compile.
	/// </summary>
	void PutReporterDescriptionDescriptor (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
	ApiResponse<Object> PutReporterDescriptionDescriptorWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
	/// <summary>
	/// Starts the Task-based half; every member below has a synchronous counterpart with identical
	/// parameters, returning Task in place of void and Task&lt;T&gt; in place of T.
	/// </summary>
	Task DeleteReporterDescriptionDescriptorByIdAsync (string id, string ifMatch = null);
	Task<ApiResponse<Object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
	Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Uses the AsyncWithHttpInfo suffix order, consistent with every other Task-returning wrapper
	/// here; a WithHttpInfoAsync name would not match any member.
	/// </summary>
	Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reporterDescriptionDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<ApiResponse<List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reporterDescriptionDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	/// <summary>
	/// Awaiting this gives the ApiResponse for a single descriptor, whereas
	/// GetReporterDescriptionDescriptorsByIdAsync gives the descriptor alone.
	/// </summary>
	Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// The awaited value is an ApiResponse holding a List of key-change records, so unwrapping it
	/// takes two steps after the await.
	/// </summary>
	Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>>> KeyChangesReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task PostReporterDescriptionDescriptorAsync (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
	Task<ApiResponse<Object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
	/// <summary>
	/// Resolves with no value once done; callers who need the response should await
	/// PutReporterDescriptionDescriptorAsyncWithHttpInfo instead.
	/// </summary>
	Task PutReporterDescriptionDescriptorAsync (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
	/// <summary>
	/// Takes the same three arguments as the method above but returns
	/// Task&lt;ApiResponse&lt;Object&gt;&gt;, since the bare form has no payload to type the
	/// wrapper with.
	/// </summary>
	Task<ApiResponse<Object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
	}
}
