/*
 * Specifies the operations a client can run on the Title I Part A school designation descriptor
 * resource. These cover single-item delete and read by string id, a paged and filterable list,
 * lists of tracked deletions and key changes, and create and replace. Each operation is declared
 * four times: sync or Task-returning, and either bare or wrapped in ApiResponse<T> through the
 * WithHttpInfo name. The wrapped form's T matches the bare result, or is object when the bare form
 * returns nothing. The interface carries no state and sets no calling order.
 */
using System.Net.Mime;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
	/// <summary>
	/// Inheriting IApiAccessor means implementers carry that interface's members too. Because this
	/// is an interface without default bodies, any signature added or changed here must be matched
	/// in every implementation.
	/// </summary>
	public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// The id parameter is a string, whereas the list read filters by an int? descriptor id, so
		/// callers moving between the two must convert. An omitted ifMatch is null for calls made
		/// through this interface, whatever an implementation's own default says.
		/// </summary>
		void DeleteTitleIPartASchoolDesignationDescriptorById(string id, string ifMatch = null);
		/// <summary>
		/// Differs from the plain delete only in returning ApiResponse&lt;object&gt;; it takes the
		/// same arguments with the same defaults.
		/// </summary>
		ApiResponse<object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// All six parameters default to null and can be supplied independently. Offset and limit
		/// are int? while both change-version bounds are long?, so larger version values fit
		/// without narrowing.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete> DeletesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// The int? school designation descriptor id filter comes right after totalCount and before
		/// snapshotIdentifier. A caller passing a snapshot positionally must fill the filter slot,
		/// even with null, and named arguments sidestep this.
		/// </summary>
		System.Collections.Generic.List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// The single-item read takes ifNoneMatch where the write operations take ifMatch, and it
		/// is the only by-id operation that also accepts snapshotIdentifier.
		/// </summary>
		RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Declared with the same parameters and order as the Deletes query, but its list holds
		/// KeyChange tracked-change records rather than Delete records.
		/// </summary>
		System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange> KeyChangesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creation is the one write that receives no id and no ifMatch; the descriptor body is its
		/// only input.
		/// </summary>
		void PostTitleIPartASchoolDesignationDescriptor(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
		ApiResponse<object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
		/// <summary>
		/// Requires both the id and the body, with ifMatch optional. The id is passed on its own,
		/// so the signature does not check it against anything inside the body.
		/// </summary>
		void PutTitleIPartASchoolDesignationDescriptor(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
		ApiResponse<object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);

		#region Asynchronous Operations
		/// <summary>
		/// From here on, each member is the Task-returning counterpart of a synchronous one, named
		/// with Async before any WithHttpInfo, with identical parameters and defaults. No
		/// asynchronous member takes a CancellationToken.
		/// </summary>
		System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Same seven parameters as the synchronous list read, so the filter slot still precedes
		/// snapshotIdentifier for positional callers.
		/// </summary>
		System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// Resolves to a single descriptor. The ApiResponse-wrapped form is the AsyncWithHttpInfo
		/// member that follows it.
		/// </summary>
		System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
		System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
		/// <summary>
		/// Completes as a Task with no result. Only the AsyncWithHttpInfo twin yields an
		/// ApiResponse&lt;object&gt;.
		/// </summary>
		System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
		System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
