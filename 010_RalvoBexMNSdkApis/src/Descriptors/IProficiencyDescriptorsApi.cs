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
	public interface IProficiencyDescriptorsApi : IApiAccessor
	{
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void DeleteProficiencyDescriptorById (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> DeleteProficiencyDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProficiencyDescriptorDelete&gt;</returns>
		List<TrackedChangesRalvoBexProficiencyDescriptorDelete> DeletesProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProficiencyDescriptorDelete&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProficiencyDescriptorDelete>> DeletesProficiencyDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="proficiencyDescriptorId">The identifier for the ProficiencyDescriptor. (optional)</param>
		/// <returns>List&lt;RalvoBexProficiencyDescriptor&gt;</returns>
		List<RalvoBexProficiencyDescriptor> GetProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="proficiencyDescriptorId">The identifier for the ProficiencyDescriptor. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexProficiencyDescriptor&gt;</returns>
		ApiResponse<List<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>RalvoBexProficiencyDescriptor</returns>
		RalvoBexProficiencyDescriptor GetProficiencyDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of RalvoBexProficiencyDescriptor</returns>
		ApiResponse<RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexProficiencyDescriptorKeyChange&gt;</returns>
		List<TrackedChangesRalvoBexProficiencyDescriptorKeyChange> KeyChangesProficiencyDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProficiencyDescriptorKeyChange&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexProficiencyDescriptorKeyChange>> KeyChangesProficiencyDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		void PostProficiencyDescriptor (RalvoBexProficiencyDescriptor proficiencyDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PostProficiencyDescriptorWithHttpInfo (RalvoBexProficiencyDescriptor proficiencyDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		void PutProficiencyDescriptor (string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PutProficiencyDescriptorWithHttpInfo (string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task</returns>
		System.Threading.Tasks.Task DeleteProficiencyDescriptorByIdAsync (string id, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProficiencyDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProficiencyDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProficiencyDescriptorDelete>> DeletesProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProficiencyDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProficiencyDescriptorDelete>>> DeletesProficiencyDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="proficiencyDescriptorId">The identifier for the ProficiencyDescriptor. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexProficiencyDescriptor&gt;</returns>
		System.Threading.Tasks.Task<List<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <param name="proficiencyDescriptorId">The identifier for the ProficiencyDescriptor. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexProficiencyDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProficiencyDescriptor>>> GetProficiencyDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of RalvoBexProficiencyDescriptor</returns>
		System.Threading.Tasks.Task<RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifNoneMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexProficiencyDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexProficiencyDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProficiencyDescriptorKeyChange>> KeyChangesProficiencyDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;b&gt;NOTE:&lt;/b&gt; this can incur a performance penalty.  (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProficiencyDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProficiencyDescriptorKeyChange>>> KeyChangesProficiencyDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostProficiencyDescriptorAsync (RalvoBexProficiencyDescriptor proficiencyDescriptor);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PostProficiencyDescriptorAsyncWithHttpInfo (RalvoBexProficiencyDescriptor proficiencyDescriptor);
		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutProficiencyDescriptorAsync (string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);

		/// <exception cref="ApiException">Thrown when fails to make API call</exception>
		/// <param name="ifMatch">An optional field used for optimistic concurrency checks (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PutProficiencyDescriptorAsyncWithHttpInfo (string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);
	}
}
