/*
 * Declares the client contract for discipline-incident participation code descriptors, following
 * the same layout as IDisciplineDescriptorsApi. There are six operations: delete by id, list
 * deletions, list, get by id, post and put. Each comes as a plain call, a WithHttpInfo call
 * returning ApiResponse, and async versions of both. Filtering on the list call is limited to
 * paging, change-version bounds, totalCount, a numeric descriptor id and snapshotIdentifier.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations must cover all 24 members below plus whatever IApiAccessor declares.
    /// </summary>
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is required. ifMatch is optional and defaults to null, so leaving it out is the same
        /// as passing null.
        /// </summary>
        void DeleteDisciplineIncidentParticipationCodeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-version bounds are long? and the paging values are int?. A bound above
        /// 2147483647 fits the version arguments but would not fit offset or limit.
        /// </summary>
        List<DeletedResource> DeletesDisciplineIncidentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// disciplineIncidentParticipationCodeDescriptorId is typed int?, unlike the string id
        /// taken by the by-id fetch, so the two kinds of identifier are not interchangeable at
        /// compile time.
        /// </summary>
        List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the required string id plus the optional ifNoneMatch and snapshotIdentifier, and
        /// returns one model instead of a list.
        /// </summary>
        RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives only the model. Because it has no id argument, the target of a create
        /// cannot be chosen by the caller through this signature.
        /// </summary>
        void PostDisciplineIncidentParticipationCodeDescriptor(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        ApiResponse<Object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        /// <summary>
        /// Put separates the target id from the model and accepts an optional ifMatch defaulting to
        /// null.
        /// </summary>
        void PutDisciplineIncidentParticipationCodeDescriptor(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the synchronous ones in the same order, with Task or
        /// Task&lt;T&gt; results and WithHttpInfo placed after Async in each name.
        /// </summary>
        Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven parameters, in the same order, as the synchronous list call. Keeping the
        /// orders identical lets callers switch between forms without reordering positional
        /// arguments.
        /// </summary>
        Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostDisciplineIncidentParticipationCodeDescriptorAsync(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        Task<ApiResponse<Object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        Task PutDisciplineIncidentParticipationCodeDescriptorAsync(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
    }
}
