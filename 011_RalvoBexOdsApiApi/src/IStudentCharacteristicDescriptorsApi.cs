/*
 * Declares the client contract for student characteristic descriptor records, with the same six
 * operations as the neighbouring contracts: delete by id, deleted-record listing, query, fetch by
 * id, create and replace. Each has a plain and a WithHttpInfo form, both blocking and async, and
 * the WithHttpInfo form returns ApiResponse around the same payload. The query here is narrow:
 * beyond paging and change versions, it filters on a single numeric descriptor id.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must also meet IApiAccessor.
    /// </summary>
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes by string id with optional ifMatch; returns nothing.
        /// </summary>
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deleted entries as DeletedResource, taking the same five paging and version
        /// arguments as the other deleted-record listings.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Query with seven nullable arguments. studentCharacteristicDescriptorId is an int?, while
        /// the by-id calls below take a string id, so the numeric filter and the string key are
        /// different arguments of different types.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven arguments, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by its string id; ifNoneMatch and snapshotIdentifier default to
        /// null.
        /// </summary>
        RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model only.
        /// </summary>
        void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Replace needs the string id plus the model; ifMatch is optional.
        /// </summary>
        void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async twins follow, each with the same arguments and defaults as its blocking form.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async query; its seven arguments line up with GetStudentCharacteristicDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Bare Task, matching the void create.
        /// </summary>
        System.Threading.Tasks.Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        System.Threading.Tasks.Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// Async replace returning Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
