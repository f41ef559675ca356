using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEarlyChildhoodScreenerDescriptorsApi : IApiAccessor
    {

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void DeleteEarlyChildhoodScreenerDescriptorById(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> DeleteEarlyChildhoodScreenerDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete> DeletesEarlyChildhoodScreenerDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete>> DeletesEarlyChildhoodScreenerDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="earlyChildhoodScreenerDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>List&lt;MnEarlyChildhoodScreenerDescriptor&gt;</returns>
		System.Collections.Generic.List<MnEarlyChildhoodScreenerDescriptor> GetEarlyChildhoodScreenerDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreenerDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="earlyChildhoodScreenerDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of List&lt;MnEarlyChildhoodScreenerDescriptor&gt;</returns>
		ApiResponse<System.Collections.Generic.List<MnEarlyChildhoodScreenerDescriptor>> GetEarlyChildhoodScreenerDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreenerDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>MnEarlyChildhoodScreenerDescriptor</returns>
		MnEarlyChildhoodScreenerDescriptor GetEarlyChildhoodScreenerDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>ApiResponse of MnEarlyChildhoodScreenerDescriptor</returns>
		ApiResponse<MnEarlyChildhoodScreenerDescriptor> GetEarlyChildhoodScreenerDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange&gt;</returns>
		System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange> KeyChangesEarlyChildhoodScreenerDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange&gt;</returns>
		ApiResponse<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange>> KeyChangesEarlyChildhoodScreenerDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <returns></returns>
		void PostEarlyChildhoodScreenerDescriptor(MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PostEarlyChildhoodScreenerDescriptorWithHttpInfo(MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns></returns>
		void PutEarlyChildhoodScreenerDescriptor(string id, MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<object> PutEarlyChildhoodScreenerDescriptorWithHttpInfo(string id, MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor, string ifMatch = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task DeleteEarlyChildhoodScreenerDescriptorByIdAsync(string id, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> DeleteEarlyChildhoodScreenerDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>Task of List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete>> DeletesEarlyChildhoodScreenerDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorDelete>>> DeletesEarlyChildhoodScreenerDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="earlyChildhoodScreenerDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of List&lt;MnEarlyChildhoodScreenerDescriptor&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<MnEarlyChildhoodScreenerDescriptor>> GetEarlyChildhoodScreenerDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreenerDescriptorId = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset"> (optional)</param>
		/// <param name="limit"> (optional)</param>
		/// <param name="minChangeVersion"> (optional)</param>
		/// <param name="maxChangeVersion"> (optional)</param>
		/// <param name="totalCount"> (optional)</param>
		/// <param name="earlyChildhoodScreenerDescriptorId"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;MnEarlyChildhoodScreenerDescriptor&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MnEarlyChildhoodScreenerDescriptor>>> GetEarlyChildhoodScreenerDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreenerDescriptorId = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of MnEarlyChildhoodScreenerDescriptor</returns>
		System.Threading.Tasks.Task<MnEarlyChildhoodScreenerDescriptor> GetEarlyChildhoodScreenerDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="ifNoneMatch"> (optional)</param>
		/// <param name="snapshotIdentifier"> (optional)</param>
		/// <returns>Task of ApiResponse (MnEarlyChildhoodScreenerDescriptor)</returns>
		System.Threading.Tasks.Task<ApiResponse<MnEarlyChildhoodScreenerDescriptor>> GetEarlyChildhoodScreenerDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>Task of List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange&gt;</returns>
		System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange>> KeyChangesEarlyChildhoodScreenerDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesMnEarlyChildhoodScreenerDescriptorKeyChange>>> KeyChangesEarlyChildhoodScreenerDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostEarlyChildhoodScreenerDescriptorAsync(MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PostEarlyChildhoodScreenerDescriptorAsyncWithHttpInfo(MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor);
		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutEarlyChildhoodScreenerDescriptorAsync(string id, MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor, string ifMatch = null);

		/// <summary>
		/// 
		/// </summary>
		/// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id"></param>
		/// <param name="earlyChildhoodScreenerDescriptor"></param>
		/// <param name="ifMatch"> (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<object>> PutEarlyChildhoodScreenerDescriptorAsyncWithHttpInfo(string id, MnEarlyChildhoodScreenerDescriptor earlyChildhoodScreenerDescriptor, string ifMatch = null);
    }
}
