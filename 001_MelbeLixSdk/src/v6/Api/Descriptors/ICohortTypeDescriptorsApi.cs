/*
 * Specifies operations on RalvoBexCohortTypeDescriptor resources: single-item delete, read, create
 * and update, plus three list reads that return descriptors, deletion records and key-change
 * records. Each operation is declared four times, synchronous or Task-based and plain or
 * ApiResponse-wrapped, with the same parameters in all four forms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor ties this contract to whatever that interface requires, so an
    /// implementer supplies those members plus all 28 below.
    /// </summary>
    public interface ICohortTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; a caller that wants the outcome as a value uses the WithHttpInfo form,
        /// which yields ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteCohortTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCohortTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, including totalCount as bool?, so
        /// leaving it out is distinct from passing false.
        /// </summary>
        List<TrackedChangesRalvoBexCohortTypeDescriptorDelete> DeletesCohortTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCohortTypeDescriptorDelete>> DeletesCohortTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven optional parameters, with the extra int? cohortTypeDescriptorId sixth; a
        /// positional call such as GetCohortTypeDescriptors(0, 10, null, null, true, null, snap)
        /// needs an explicit null for it before the snapshot argument.
        /// </summary>
        List<RalvoBexCohortTypeDescriptor> GetCohortTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCohortTypeDescriptor>> GetCohortTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch, not ifMatch, accompanies the read, and snapshotIdentifier is accepted here
        /// but not on delete, post or put.
        /// </summary>
        RalvoBexCohortTypeDescriptor GetCohortTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCohortTypeDescriptor> GetCohortTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns ...KeyChange items, and its parameters match the deletes feed exactly.
        /// </summary>
        List<TrackedChangesRalvoBexCohortTypeDescriptorKeyChange> KeyChangesCohortTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCohortTypeDescriptorKeyChange>> KeyChangesCohortTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation declares no id or ifMatch parameter, only the descriptor.
        /// </summary>
        void PostCohortTypeDescriptor(RalvoBexCohortTypeDescriptor cohortTypeDescriptor);
        ApiResponse<object> PostCohortTypeDescriptorWithHttpInfo(RalvoBexCohortTypeDescriptor cohortTypeDescriptor);
        /// <summary>
        /// Both id and body are required and ifMatch is optional; Post and Put use the same body
        /// parameter name, cohortTypeDescriptor.
        /// </summary>
        void PutCohortTypeDescriptor(string id, RalvoBexCohortTypeDescriptor cohortTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCohortTypeDescriptorWithHttpInfo(string id, RalvoBexCohortTypeDescriptor cohortTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async counterparts follow in the same order as the synchronous block, returning Task
        /// or Task&lt;T&gt; with unchanged parameters.
        /// </summary>
        Task DeleteCohortTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCohortTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCohortTypeDescriptorDelete>> DeletesCohortTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCohortTypeDescriptorDelete>>> DeletesCohortTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCohortTypeDescriptor>> GetCohortTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCohortTypeDescriptor>>> GetCohortTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCohortTypeDescriptor> GetCohortTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCohortTypeDescriptor>> GetCohortTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the synchronous block, the async key-change and deletes feeds share one parameter
        /// list.
        /// </summary>
        Task<List<TrackedChangesRalvoBexCohortTypeDescriptorKeyChange>> KeyChangesCohortTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCohortTypeDescriptorKeyChange>>> KeyChangesCohortTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostCohortTypeDescriptorAsync(RalvoBexCohortTypeDescriptor cohortTypeDescriptor);
        Task<ApiResponse<object>> PostCohortTypeDescriptorAsyncWithHttpInfo(RalvoBexCohortTypeDescriptor cohortTypeDescriptor);
        /// <summary>
        /// In the last pair, the plain update returns Task and the wrapped one returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PutCohortTypeDescriptorAsync(string id, RalvoBexCohortTypeDescriptor cohortTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutCohortTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCohortTypeDescriptor cohortTypeDescriptor, string ifMatch = null);
    }
}
