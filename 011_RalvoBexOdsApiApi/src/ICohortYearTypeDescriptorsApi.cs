/*
 * Declares the client contract for one descriptor resource: delete a record by id, list deletions,
 * list or fetch records, create, and replace. Every operation comes in four shapes: synchronous or
 * Task-returning, and for each, a plain form that yields only the payload or a WithHttpInfo form
 * that wraps it in ApiResponse. Implementations must also satisfy IApiAccessor, because this
 * interface extends it. The signatures impose no shared state and no required call order between
 * members.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api {
    public interface ICohortYearTypeDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Deletes one record addressed by its string id. ifMatch is optional and defaults to null.
        /// The void return gives the caller nothing back, so a caller that needs the response
        /// details must use the WithHttpInfo twin.
        /// </summary>
        void DeleteCohortYearTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Performs the same delete, but returns ApiResponse&lt;Object&gt;, since there is no typed
        /// body for the wrapper to carry.
        /// </summary>
        ApiResponse<Object> DeleteCohortYearTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than descriptor objects. It shares the paging,
        /// change-version and snapshot parameters with the list query, but has no totalCount flag
        /// and no field filter.
        /// </summary>
        List<DeletedResource> DeletesCohortYearTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCohortYearTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only field filter here is the integer cohortYearTypeDescriptorId. Every parameter is
        /// a nullable type with a null default, so a caller passing 0 is distinguishable from one
        /// that omits the argument.
        /// </summary>
        List<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The string id used here is a separate parameter from the integer
        /// cohortYearTypeDescriptorId filter on the list query. Optional ifNoneMatch and
        /// snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexCohortYearTypeDescriptor GetCohortYearTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body and no id, unlike Put.
        /// </summary>
        void PostCohortYearTypeDescriptor(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        ApiResponse<Object> PostCohortYearTypeDescriptorWithHttpInfo(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        /// <summary>
        /// Replace needs the string id alongside the body. It accepts an optional ifMatch, as
        /// delete does, but takes no snapshotIdentifier.
        /// </summary>
        void PutCohortYearTypeDescriptor(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCohortYearTypeDescriptorWithHttpInfo(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task members from here on mirror the synchronous ones parameter for parameter.
        /// Changing one signature therefore means repeating the change in its three siblings.
        /// </summary>
        Task DeleteCohortYearTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCohortYearTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCohortYearTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCohortYearTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCohortYearTypeDescriptor>>> GetCohortYearTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCohortYearTypeDescriptorAsync(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        Task<ApiResponse<Object>> PostCohortYearTypeDescriptorAsyncWithHttpInfo(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        Task PutCohortYearTypeDescriptorAsync(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutCohortYearTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
    }
}
