/*
 * Specifies the client surface for an identification-system descriptor resource as seven
 * operations, each in sync and async forms, and each of those in a plain and a WithHttpInfo
 * version. Read operations return model or tracked-change types from the Descriptors models
 * namespace, while writes take the model as input. Collection queries share paging, change-version
 * and snapshot filters, and only the record listing adds a descriptor id filter.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// As an interface it holds no state and fixes no call order; any sequencing of reads and
    /// writes is left to callers and implementations.
    /// </summary>
    public interface IAssessmentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removal by string id with an optional ifMatch value; the WithHttpInfo form below takes
        /// the same two parameters.
        /// </summary>
        void DeleteAssessmentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six filters are optional, so DeletesAssessmentIdentificationSystemDescriptors() with
        /// no arguments is a valid call that passes null for each.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete> DeletesAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here snapshotIdentifier is seventh, not sixth as in the deletion and key-change queries,
        /// because assessmentIdentificationSystemDescriptorId comes before it; positional callers
        /// moving between the queries must account for that shift.
        /// </summary>
        List<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null, so
        /// GetAssessmentIdentificationSystemDescriptorsById(id) is a valid call with just the
        /// string id.
        /// </summary>
        RalvoBexAssessmentIdentificationSystemDescriptor GetAssessmentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change entries use the same parameter order as the deletion query, so one set of
        /// paging arguments can be reused for both.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange> KeyChangesAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument; creation has no optional precondition parameter.
        /// </summary>
        void PostAssessmentIdentificationSystemDescriptor(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        ApiResponse<Object> PostAssessmentIdentificationSystemDescriptorWithHttpInfo(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Argument order is id, then model, then optional ifMatch; swapping the id and ifMatch
        /// values would still compile because both are strings, so named arguments guard against
        /// that.
        /// </summary>
        void PutAssessmentIdentificationSystemDescriptor(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based members start here; none takes a CancellationToken, so this interface
        /// gives no way to cancel a call in flight.
        /// </summary>
        Task DeleteAssessmentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAssessmentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>>> DeletesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;List&lt;...&gt;&gt;; awaiting it gives the same list type as the
        /// blocking form.
        /// </summary>
        Task<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>>> GetAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>>> KeyChangesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentIdentificationSystemDescriptorAsync(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        Task<ApiResponse<Object>> PostAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// The async update takes the same three parameters as the sync update and returns a bare
        /// Task.
        /// </summary>
        Task PutAssessmentIdentificationSystemDescriptorAsync(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// The async WithHttpInfo update, awaited to get ApiResponse&lt;Object&gt;.
        /// </summary>
        Task<ApiResponse<Object>> PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
