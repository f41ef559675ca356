/*
 * Defines the operations a client offers for student identification system descriptors: remove by
 * id, read the list of deletions, query the collection, read one by id, create, and replace. The
 * synchronous block and the asynchronous block hold the same six operations, each twice: once
 * returning the result directly and once, with the WithHttpInfo suffix, returning it inside
 * ApiResponse<T>. For void operations the wrapped type is ApiResponse<object>, since there is no
 * result value to carry. Optional parameters are all nullable types or strings defaulting to null,
 * so every default means not given rather than a real value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps the otherwise empty result as ApiResponse&lt;object&gt;; use this form when the
        /// caller needs that response object instead of nothing.
        /// </summary>
        ApiResponse<object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses int? offset and limit while the change-version bounds are long?, so the
        /// version range can hold values past int.MaxValue. snapshotIdentifier closes the list,
        /// which has no totalCount.
        /// </summary>
        List<DeletedResource> DeletesStudentIdentificationSystemDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the deletes query, this one adds bool? totalCount and an int?
        /// studentIdentificationSystemDescriptorId filter before snapshotIdentifier. Leaving
        /// totalCount out passes null, which is distinct from passing false.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentIdentificationSystemDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentIdentificationSystemDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read keys on a string id, while the list filter above is an int?, so the
        /// two identifiers are not interchangeable types.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post carries the descriptor alone; there is no id argument and no precondition
        /// parameter.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        ApiResponse<object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Put takes the id and descriptor as required and ifMatch as an optional trailing
        /// argument, the same optional parameter Delete accepts.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Async names put Async before WithHttpInfo, and each async member keeps the exact
        /// parameter list of its synchronous twin.
        /// </summary>
        Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentIdentificationSystemDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentIdentificationSystemDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        Task<ApiResponse<object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
