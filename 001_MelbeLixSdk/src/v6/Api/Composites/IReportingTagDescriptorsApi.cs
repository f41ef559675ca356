using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the reporting tag descriptor resource. It has the same shape as the other
    /// descriptor contracts: sync and async forms, each with a plain variant and an
    /// ApiResponse-returning WithHttpInfo variant. Keep all four variants of an operation in step
    /// when editing.
    /// </summary>
    public interface IReportingTagDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one reporting tag descriptor by resource id. An optional ifMatch value makes the
        /// delete conditional; null sends it unconditionally. Nothing is returned.
        /// </summary>
        void DeleteReportingTagDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wrapper form of the delete, typed as Object since no body is expected.
        /// </summary>
        ApiResponse<Object> DeleteReportingTagDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through tracked deletions using offset and limit, optionally bounded by a min and
        /// max change version. A snapshotIdentifier keeps successive pages reading the same
        /// snapshot.
        /// </summary>
        List<TrackedChangesRalvoBexReportingTagDescriptorDelete> DeletesReportingTagDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the deletions page, for response details beyond the list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists reporting tag descriptors with paging and change-version filters. The
        /// reportingTagDescriptorId filter is an int, distinct from the string resource id taken by
        /// the by-id calls.
        /// </summary>
        List<RalvoBexReportingTagDescriptor> GetReportingTagDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the list read.
        /// </summary>
        ApiResponse<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexReportingTagDescriptor</returns>
        RalvoBexReportingTagDescriptor GetReportingTagDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexReportingTagDescriptor</returns>
        ApiResponse<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pages through key changes. The arguments mirror the deletions read, so both feeds can
        /// share one change-version window.
        /// </summary>
        List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange> KeyChangesReportingTagDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the key-changes page.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a reporting tag descriptor. The void return discards the response, so use the
        /// wrapper form when the result of creation is needed.
        /// </summary>
        void PostReportingTagDescriptor(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// Wrapper form of create.
        /// </summary>
        ApiResponse<Object> PostReportingTagDescriptorWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// Replaces the descriptor at id. An optional ifMatch value turns this into a conditional
        /// update to avoid lost writes.
        /// </summary>
        void PutReportingTagDescriptor(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
        /// <summary>
        /// Wrapper form of update, with an Object payload since no typed body is returned.
        /// </summary>
        ApiResponse<Object> PutReportingTagDescriptorWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        Task DeleteReportingTagDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteReportingTagDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReportingTagDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReportingTagDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>>> DeletesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reportingTagDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexReportingTagDescriptor&gt;</returns>
        Task<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reportingTagDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexReportingTagDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexReportingTagDescriptor>>> GetReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexReportingTagDescriptor</returns>
        Task<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexReportingTagDescriptor)</returns>
        Task<ApiResponse<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReportingTagDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReportingTagDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>>> KeyChangesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reportingTagDescriptor"></param>
        /// <returns>Task</returns>
        Task PostReportingTagDescriptorAsync(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reportingTagDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostReportingTagDescriptorAsyncWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reportingTagDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task PutReportingTagDescriptorAsync(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reportingTagDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutReportingTagDescriptorAsyncWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
    }
}
