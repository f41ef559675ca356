/*
 * Declares the client contract for discipline descriptors, with the same 24-member layout as
 * IDisciplineActionsApi and IDisciplineIncidentsApi: delete, list deletions, list, get by id,
 * post, and put, each in plain, WithHttpInfo and async forms. The list filter set is small:
 * paging, change-version bounds, totalCount, a descriptor id and snapshotIdentifier. Results come
 * back as RalvoBexDisciplineDescriptor models or as DeletedResource entries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementation must meet IApiAccessor as well as the 24 members listed here.
    /// </summary>
    public interface IDisciplineDescriptorsApi : IApiAccessor
    {
        void DeleteDisciplineDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing takes the same paging and change-version arguments as the regular
        /// listing, but it has no totalCount or field filter.
        /// </summary>
        List<DeletedResource> DeletesDisciplineDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// disciplineDescriptorId is an int? filter, while GetDisciplineDescriptorsById takes a
        /// string id. Because the types differ, one cannot be passed where the other is expected
        /// without conversion.
        /// </summary>
        List<RalvoBexDisciplineDescriptor> GetDisciplineDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list, and its only required argument is id.
        /// </summary>
        RalvoBexDisciplineDescriptor GetDisciplineDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostDisciplineDescriptor(RalvoBexDisciplineDescriptor disciplineDescriptor);
        ApiResponse<Object> PostDisciplineDescriptorWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <summary>
        /// The target id is a separate string argument, next to the model and an optional ifMatch
        /// that defaults to null.
        /// </summary>
        void PutDisciplineDescriptor(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisciplineDescriptorWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member has an async version in the same order. void maps
        /// to Task and each result type T maps to Task&lt;T&gt;.
        /// </summary>
        Task DeleteDisciplineDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesDisciplineDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineDescriptor>>> GetDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostDisciplineDescriptorAsync(RalvoBexDisciplineDescriptor disciplineDescriptor);
        Task<ApiResponse<Object>> PostDisciplineDescriptorAsyncWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        Task PutDisciplineDescriptorAsync(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
    }
}
