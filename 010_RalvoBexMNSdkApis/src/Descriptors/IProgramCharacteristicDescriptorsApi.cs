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
	public interface IProgramCharacteristicDescriptorsApi : IApiAccessor
	{
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void DeleteProgramCharacteristicDescriptorById (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> DeleteProgramCharacteristicDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;</returns>
		List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete> DeletesProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programCharacteristicDescriptorId">The identifier for the ProgramCharacteristicDescriptor. (optional)</param>
		/// <returns>List&lt;RalvoBexProgramCharacteristicDescriptor&gt;</returns>
		List<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programCharacteristicDescriptorId">The identifier for the ProgramCharacteristicDescriptor. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexProgramCharacteristicDescriptor&gt;</returns>
		ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>RalvoBexProgramCharacteristicDescriptor</returns>
		RalvoBexProgramCharacteristicDescriptor GetProgramCharacteristicDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of RalvoBexProgramCharacteristicDescriptor</returns>
		ApiResponse<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;</returns>
		List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange> KeyChangesProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		void PostProgramCharacteristicDescriptor (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PostProgramCharacteristicDescriptorWithHttpInfo (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void PutProgramCharacteristicDescriptor (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PutProgramCharacteristicDescriptorWithHttpInfo (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task</returns>
		System.Threading.Tasks.Task DeleteProgramCharacteristicDescriptorByIdAsync (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramCharacteristicDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>>> DeletesProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programCharacteristicDescriptorId">The identifier for the ProgramCharacteristicDescriptor. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexProgramCharacteristicDescriptor&gt;</returns>
		System.Threading.Tasks.Task<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="programCharacteristicDescriptorId">The identifier for the ProgramCharacteristicDescriptor. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexProgramCharacteristicDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>>> GetProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of RalvoBexProgramCharacteristicDescriptor</returns>
		System.Threading.Tasks.Task<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexProgramCharacteristicDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>>> KeyChangesProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostProgramCharacteristicDescriptorAsync (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramCharacteristicDescriptorAsyncWithHttpInfo (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutProgramCharacteristicDescriptorAsync (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramCharacteristicDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
	}
}
