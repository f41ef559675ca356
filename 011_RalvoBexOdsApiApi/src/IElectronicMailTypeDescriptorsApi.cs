/*
 * Defines how callers reach electronic mail type descriptor records, typed as
 * RalvoBexElectronicMailTypeDescriptor. It supports removal by id, a listing of deleted entries, a
 * filtered listing, a single fetch by id, creation and update. The synchronous and asynchronous
 * regions hold the same twelve signatures, with the async ones returning Task or Task<T> around
 * the same result types. Every operation is paired with a WithHttpInfo sibling that takes
 * identical arguments and returns ApiResponse<T> instead of the bare T. Where the bare call is
 * void, the sibling returns ApiResponse<Object>.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must also satisfy that contract.
    /// </summary>
    public interface IElectronicMailTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete and Put accept ifMatch, GetElectronicMailTypeDescriptorsById accepts ifNoneMatch,
        /// and Post accepts neither. All three optional strings default to null.
        /// </summary>
        void DeleteElectronicMailTypeDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteElectronicMailTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<DeletedResource> DeletesElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? electronicMailTypeDescriptorId filter differs in type from the string id used
        /// by the by-id members, so a value from one cannot be passed to the other without
        /// conversion. totalCount is a nullable bool, giving three states: true, false or null.
        /// </summary>
        List<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexElectronicMailTypeDescriptor GetElectronicMailTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostElectronicMailTypeDescriptor(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        ApiResponse<Object> PostElectronicMailTypeDescriptorWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        /// <summary>
        /// Needs both the string id and the full descriptor object, with the id passed separately
        /// from the body. ifMatch is the only optional argument.
        /// </summary>
        void PutElectronicMailTypeDescriptor(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutElectronicMailTypeDescriptorWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The void synchronous delete becomes a bare Task here. A caller sees completion, or a
        /// thrown exception, only by awaiting it.
        /// </summary>
        System.Threading.Tasks.Task DeleteElectronicMailTypeDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>> GetElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// snapshotIdentifier appears on every read member, whether by id or a list, but on none of
        /// the delete-by-id, Post or Put members.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostElectronicMailTypeDescriptorAsync(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostElectronicMailTypeDescriptorAsyncWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        System.Threading.Tasks.Task PutElectronicMailTypeDescriptorAsync(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutElectronicMailTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
