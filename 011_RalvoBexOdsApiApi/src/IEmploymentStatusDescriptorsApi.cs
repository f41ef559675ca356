/*
 * Lays out the members a client for employment status descriptors must provide, each taking or
 * returning RalvoBexEmploymentStatusDescriptor or DeletedResource. Reads come in three kinds:
 * deleted entries within a change-version window, a paged and filtered list, and one record by
 * string id. Writes are create, update by id and delete by id. Every member has a WithHttpInfo
 * sibling returning ApiResponse<T>, and the async region repeats all twelve synchronous signatures
 * wrapped in Task. A change to one parameter list therefore has to be made in four places to keep
 * the forms aligned.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extending IApiAccessor lets this interface be held through that base type, as the other
    /// descriptor interfaces here also extend it.
    /// </summary>
    public interface IEmploymentStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteEmploymentStatusDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// Nothing in these signatures constrains their ranges or requires the minimum to be below
        /// the maximum.
        /// </summary>
        List<DeletedResource> DeletesEmploymentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null, so the id alone is enough to
        /// call it. The result is a single descriptor rather than a list.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostEmploymentStatusDescriptor(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        ApiResponse<Object> PostEmploymentStatusDescriptorWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        /// <summary>
        /// ifMatch is optional, so an update can be called with only the id and the body.
        /// </summary>
        void PutEmploymentStatusDescriptor(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEmploymentStatusDescriptorWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteEmploymentStatusDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable form of GetEmploymentStatusDescriptors, with the same seven defaulted
        /// parameters in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task, matching the void synchronous Post. The AsyncWithHttpInfo
        /// form is needed to receive an ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostEmploymentStatusDescriptorAsync(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        System.Threading.Tasks.Task PutEmploymentStatusDescriptorAsync(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
