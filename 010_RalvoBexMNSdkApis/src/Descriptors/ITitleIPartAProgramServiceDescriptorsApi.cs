/*
 * Defines the calls a client makes against the Title I Part A program service descriptor resource.
 * These calls delete or fetch one descriptor by string id, page through descriptors, list tracked
 * deletions and key changes, and create or replace a descriptor. Every operation has a synchronous
 * and a Task-based form. Each of those pairs an unwrapped result with a WithHttpInfo twin
 * returning ApiResponse of that same type, or ApiResponse<object> where the unwrapped form is
 * void. Nothing here keeps state or fixes an order between calls.
 */
using System.Net.Mime;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
	/// <summary>
	/// Because it inherits IApiAccessor, an implementation must satisfy both contracts, and any
	/// member added here must be added to every implementing class.
	/// </summary>
	public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// When called through this interface, an omitted ifMatch arrives as null, since C# binds
		/// optional-parameter defaults from the declaring type seen at the call site, not from the
		/// implementation.
		/// </summary>
		void DeleteTitleIPartAProgramServiceDescriptorById(string id, string ifMatch = null);
		/// <summary>
		/// Returns ApiResponse&lt;object&gt; rather than void; otherwise it takes exactly the same
		/// arguments as the plain delete.
		/// </summary>
		ApiResponse<object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Every parameter is a nullable value or a string defaulting to null, so each can be left
		/// out independently. The minChangeVersion and maxChangeVersion bounds are long while
		/// offset and limit are int.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete> DeletesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// The int? program service descriptor id filter is the sixth parameter, ahead of
		/// snapshotIdentifier. Inserting a parameter before it would silently rebind existing
		/// positional calls of the same type.
		/// </summary>
		System.Collections.Generic.List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// Uses ifNoneMatch instead of ifMatch and, like the list reads, accepts an optional
		/// snapshotIdentifier. The result is a single descriptor, not a list.
		/// </summary>
		RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Takes the same parameter list as the Deletes query, in the same order, but yields
		/// KeyChange tracked-change records instead of Delete records.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange> KeyChangesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// The only argument is the descriptor body; no id or ifMatch can be supplied when
		/// creating.
		/// </summary>
		void PostTitleIPartAProgramServiceDescriptor(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
		ApiResponse<object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
		/// <summary>
		/// Takes the target id separately from the body, plus an optional ifMatch. The signature
		/// does not relate the id to any value inside the body.
		/// </summary>
		void PutTitleIPartAProgramServiceDescriptor(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
		ApiResponse<object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);

		#region Asynchronous Operations
		/// <summary>
		/// Each asynchronous member matches a synchronous one with the same parameters and
		/// defaults. The suffix order is Async then WithHttpInfo, and no member takes a
		/// CancellationToken.
		/// </summary>
		System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Carries the same seven parameters as the synchronous list read, so positional callers
		/// face the same ordering before snapshotIdentifier.
		/// </summary>
		System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>> KeyChangesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Completes as a plain Task. Callers needing the wrapped response must use the
		/// AsyncWithHttpInfo variant.
		/// </summary>
		System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
		System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
		System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
