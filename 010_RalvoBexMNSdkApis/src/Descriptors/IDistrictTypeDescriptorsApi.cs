using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDistrictTypeDescriptorsApi : IApiAccessor
    {

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void DeleteDistrictTypeDescriptorById(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> DeleteDistrictTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>List&lt;TrackedChangesMnDistrictTypeDescriptorDelete&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorDelete> DeletesDistrictTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesMnDistrictTypeDescriptorDelete&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorDelete>> DeletesDistrictTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="districtTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>List&lt;MnDistrictTypeDescriptor&gt;</returns>
		System.Collections.Generic.List<MnDistrictTypeDescriptor> GetDistrictTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? districtTypeDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="districtTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of List&lt;MnDistrictTypeDescriptor&gt;</returns>
		ApiResponse<System.Collections.Generic.List<MnDistrictTypeDescriptor>> GetDistrictTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? districtTypeDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>MnDistrictTypeDescriptor</returns>
		MnDistrictTypeDescriptor GetDistrictTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of MnDistrictTypeDescriptor</returns>
		ApiResponse<MnDistrictTypeDescriptor> GetDistrictTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>List&lt;TrackedChangesMnDistrictTypeDescriptorKeyChange&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorKeyChange> KeyChangesDistrictTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesMnDistrictTypeDescriptorKeyChange&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorKeyChange>> KeyChangesDistrictTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="districtTypeDescriptor"></param>
		/// <returns></returns>
		void PostDistrictTypeDescriptor(MnDistrictTypeDescriptor districtTypeDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="districtTypeDescriptor"></param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PostDistrictTypeDescriptorWithHttpInfo(MnDistrictTypeDescriptor districtTypeDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="districtTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void PutDistrictTypeDescriptor(string id, MnDistrictTypeDescriptor districtTypeDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="districtTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PutDistrictTypeDescriptorWithHttpInfo(string id, MnDistrictTypeDescriptor districtTypeDescriptor, string ifMatch = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task DeleteDistrictTypeDescriptorByIdAsync(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteDistrictTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>Task of List&lt;TrackedChangesMnDistrictTypeDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorDelete>> DeletesDistrictTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnDistrictTypeDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorDelete>>> DeletesDistrictTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="districtTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of List&lt;MnDistrictTypeDescriptor&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<MnDistrictTypeDescriptor>> GetDistrictTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? districtTypeDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="districtTypeDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;MnDistrictTypeDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MnDistrictTypeDescriptor>>> GetDistrictTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? districtTypeDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of MnDistrictTypeDescriptor</returns>
		System.Threading.Tasks.Task<MnDistrictTypeDescriptor> GetDistrictTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (MnDistrictTypeDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<MnDistrictTypeDescriptor>> GetDistrictTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>Task of List&lt;TrackedChangesMnDistrictTypeDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorKeyChange>> KeyChangesDistrictTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnDistrictTypeDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnDistrictTypeDescriptorKeyChange>>> KeyChangesDistrictTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="districtTypeDescriptor"></param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostDistrictTypeDescriptorAsync(MnDistrictTypeDescriptor districtTypeDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="districtTypeDescriptor"></param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PostDistrictTypeDescriptorAsyncWithHttpInfo(MnDistrictTypeDescriptor districtTypeDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="districtTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutDistrictTypeDescriptorAsync(string id, MnDistrictTypeDescriptor districtTypeDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="districtTypeDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PutDistrictTypeDescriptorAsyncWithHttpInfo(string id, MnDistrictTypeDescriptor districtTypeDescriptor, string ifMatch = null);
    }
}
