using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
	/// <summary>
	/// Represents a collection of functions to interact with the API endpoints
	/// </summary>
	public interface IProgramAssignmentDescriptorsApi : IApiAccessor
	{
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void DeleteProgramAssignmentDescriptorById (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> DeleteProgramAssignmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;</returns>
		List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete> DeletesProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programAssignmentDescriptorId">The identifier for the ProgramAssignmentDescriptor. (optional)</param>
		/// <returns>List&lt;RalvoBexProgramAssignmentDescriptor&gt;</returns>
		List<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programAssignmentDescriptorId">The identifier for the ProgramAssignmentDescriptor. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexProgramAssignmentDescriptor&gt;</returns>
		ApiResponse<List<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>RalvoBexProgramAssignmentDescriptor</returns>
		RalvoBexProgramAssignmentDescriptor GetProgramAssignmentDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of RalvoBexProgramAssignmentDescriptor</returns>
		ApiResponse<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;</returns>
		List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange> KeyChangesProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		void PostProgramAssignmentDescriptor (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PostProgramAssignmentDescriptorWithHttpInfo (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void PutProgramAssignmentDescriptor (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PutProgramAssignmentDescriptorWithHttpInfo (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task</returns>
		System.Threading.Tasks.Task DeleteProgramAssignmentDescriptorByIdAsync (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramAssignmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>>> DeletesProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programAssignmentDescriptorId">The identifier for the ProgramAssignmentDescriptor. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexProgramAssignmentDescriptor&gt;</returns>
		System.Threading.Tasks.Task<List<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programAssignmentDescriptorId">The identifier for the ProgramAssignmentDescriptor. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexProgramAssignmentDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramAssignmentDescriptor>>> GetProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of RalvoBexProgramAssignmentDescriptor</returns>
		System.Threading.Tasks.Task<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexProgramAssignmentDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>>> KeyChangesProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostProgramAssignmentDescriptorAsync (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAssignmentDescriptorAsyncWithHttpInfo (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutProgramAssignmentDescriptorAsync (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAssignmentDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
	}
}
