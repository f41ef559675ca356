using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDrugTypeDescriptorsApi : IApiAccessor
    {

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void DeleteDrugTypeDescriptorById(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> DeleteDrugTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>List&lt;TrackedChangesMnDrugTypeDescriptorDelete&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorDelete> DeletesDrugTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesMnDrugTypeDescriptorDelete&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorDelete>> DeletesDrugTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="drugTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>List&lt;MnDrugTypeDescriptor&gt;</returns>
		System.Collections.Generic.List<MnDrugTypeDescriptor> GetDrugTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? drugTypeDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="drugTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of List&lt;MnDrugTypeDescriptor&gt;</returns>
		ApiResponse<System.Collections.Generic.List<MnDrugTypeDescriptor>> GetDrugTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? drugTypeDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>MnDrugTypeDescriptor</returns>
		MnDrugTypeDescriptor GetDrugTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of MnDrugTypeDescriptor</returns>
		ApiResponse<MnDrugTypeDescriptor> GetDrugTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>List&lt;TrackedChangesMnDrugTypeDescriptorKeyChange&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorKeyChange> KeyChangesDrugTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesMnDrugTypeDescriptorKeyChange&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorKeyChange>> KeyChangesDrugTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="drugTypeDescriptor"></param>
		/// <returns></returns>
		void PostDrugTypeDescriptor(MnDrugTypeDescriptor drugTypeDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="drugTypeDescriptor"></param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PostDrugTypeDescriptorWithHttpInfo(MnDrugTypeDescriptor drugTypeDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="drugTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void PutDrugTypeDescriptor(string id, MnDrugTypeDescriptor drugTypeDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="drugTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PutDrugTypeDescriptorWithHttpInfo(string id, MnDrugTypeDescriptor drugTypeDescriptor, string ifMatch = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task DeleteDrugTypeDescriptorByIdAsync(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteDrugTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesMnDrugTypeDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorDelete>> DeletesDrugTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnDrugTypeDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorDelete>>> DeletesDrugTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="drugTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of List&lt;MnDrugTypeDescriptor&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<MnDrugTypeDescriptor>> GetDrugTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? drugTypeDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="drugTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;MnDrugTypeDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MnDrugTypeDescriptor>>> GetDrugTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? drugTypeDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of MnDrugTypeDescriptor</returns>
		System.Threading.Tasks.Task<MnDrugTypeDescriptor> GetDrugTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (MnDrugTypeDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<MnDrugTypeDescriptor>> GetDrugTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesMnDrugTypeDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorKeyChange>> KeyChangesDrugTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnDrugTypeDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnDrugTypeDescriptorKeyChange>>> KeyChangesDrugTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="drugTypeDescriptor"></param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostDrugTypeDescriptorAsync(MnDrugTypeDescriptor drugTypeDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="drugTypeDescriptor"></param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PostDrugTypeDescriptorAsyncWithHttpInfo(MnDrugTypeDescriptor drugTypeDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="drugTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutDrugTypeDescriptorAsync(string id, MnDrugTypeDescriptor drugTypeDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="drugTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PutDrugTypeDescriptorAsyncWithHttpInfo(string id, MnDrugTypeDescriptor drugTypeDescriptor, string ifMatch = null);
    }
}
