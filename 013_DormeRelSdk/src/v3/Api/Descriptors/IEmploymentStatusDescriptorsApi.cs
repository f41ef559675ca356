/*
 * Declares the client contract for employment status descriptors, with
 * RalvoBexEmploymentStatusDescriptor as the record type and DeletedResource as the item type of
 * the deletes listing. Operations are declared first as synchronous calls and then repeated as
 * Task-returning Async calls. Each has a twin suffixed WithHttpInfo that wraps its result in
 * ApiResponse. Keep every set of four signatures identical apart from the return type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also inherits the members of IApiAccessor, which any implementing class has to provide.
    /// </summary>
    public interface IEmploymentStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The required id is a string; passing ifMatch is optional, and it stays null when left
        /// out.
        /// </summary>
        void DeleteEmploymentStatusDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// No argument is required: offset, limit, minChangeVersion, maxChangeVersion and
        /// snapshotIdentifier are all nullable and null by default.
        /// </summary>
        List<DeletedResource> DeletesEmploymentStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Of the seven optional filters here, totalCount and employmentStatusDescriptorId are the
        /// two that the deletes listing lacks; the latter is an int.
        /// </summary>
        List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexEmploymentStatusDescriptor rather than a List, keyed by a string id.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Post takes the body alone. Its WithHttpInfo twin returns ApiResponse&lt;Object&gt;, so
        /// no typed record comes back from either.
        /// </summary>
        void PostEmploymentStatusDescriptor (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        ApiResponse<Object> PostEmploymentStatusDescriptorWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        void PutEmploymentStatusDescriptor (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEmploymentStatusDescriptorWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// From here on, each member is the Task-returning counterpart of one declared above, in
        /// the same order.
        /// </summary>
        Task DeleteEmploymentStatusDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostEmploymentStatusDescriptorAsync (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        Task<ApiResponse<Object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        /// <summary>
        /// The async Put keeps the synchronous argument order: id, then the body, then the optional
        /// ifMatch.
        /// </summary>
        Task PutEmploymentStatusDescriptorAsync (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
    }
}
