using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IAdditionalCreditTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteAdditionalCreditTypeDescriptorById(string id, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete> DeletesAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="additionalCreditTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        List<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="additionalCreditTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexAdditionalCreditTypeDescriptor</returns>
        RalvoBexAdditionalCreditTypeDescriptor GetAdditionalCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexAdditionalCreditTypeDescriptor</returns>
        ApiResponse<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange> KeyChangesAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        void PostAdditionalCreditTypeDescriptor(RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostAdditionalCreditTypeDescriptorWithHttpInfo(RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutAdditionalCreditTypeDescriptor(string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutAdditionalCreditTypeDescriptorWithHttpInfo(string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAdditionalCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAdditionalCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>>> DeletesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="additionalCreditTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="additionalCreditTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>>> GetAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexAdditionalCreditTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAdditionalCreditTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>>> KeyChangesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAdditionalCreditTypeDescriptorAsync(RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostAdditionalCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAdditionalCreditTypeDescriptorAsync(string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAdditionalCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
