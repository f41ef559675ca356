using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the residency status descriptor resource. It follows the same pattern as the
    /// other descriptor contracts: every operation exists in sync and async forms, each with plain
    /// and WithHttpInfo variants that must stay aligned.
    /// </summary>
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one residency status descriptor by resource id. Passing ifMatch makes the delete
        /// conditional on an entity tag; null leaves it unconditional.
        /// </summary>
        void DeleteResidencyStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wrapper form of the delete, typed as Object because the response carries no typed body.
        /// </summary>
        ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through tracked deletions. Offset and limit choose the page, the change-version
        /// pair bounds the window, and snapshotIdentifier pins reads to one snapshot across pages.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the deletions page, for callers that need response details such as a
        /// requested total count.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists residency status descriptors with paging and change-version filters. The
        /// residencyStatusDescriptorId filter is an int, separate from the string id used by the
        /// by-id operations.
        /// </summary>
        List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the list read.
        /// </summary>
        ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexResidencyStatusDescriptor</returns>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexResidencyStatusDescriptor</returns>
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pages through key changes with the same arguments as the deletions read, so both feeds
        /// can be walked over one change-version window.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the key-changes page.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a residency status descriptor. Nothing is returned, so read the wrapper form
        /// when the outcome of creation matters.
        /// </summary>
        void PostResidencyStatusDescriptor(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Wrapper form of create.
        /// </summary>
        ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Replaces the descriptor at id with the given body. An optional ifMatch value guards
        /// against overwriting a concurrent change.
        /// </summary>
        void PutResidencyStatusDescriptor(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Wrapper form of update, with an Object payload since no typed body comes back.
        /// </summary>
        ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        Task DeleteResidencyStatusDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="residencyStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexResidencyStatusDescriptor&gt;</returns>
        Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="residencyStatusDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexResidencyStatusDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexResidencyStatusDescriptor</returns>
        Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexResidencyStatusDescriptor)</returns>
        Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor"></param>
        /// <returns>Task</returns>
        Task PostResidencyStatusDescriptorAsync(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="residencyStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task PutResidencyStatusDescriptorAsync(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="residencyStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
    }
}
