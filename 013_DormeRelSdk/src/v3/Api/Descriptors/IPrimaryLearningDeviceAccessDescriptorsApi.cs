/*
 * Declares the client contract for primary learning device access descriptor records. It has six
 * operations: remove by id, list deletions, list records, read one by id, create, and replace.
 * Each comes as a plain call, a WithHttpInfo call yielding ApiResponse, and Async Task versions of
 * both. The Async forms take exactly the same arguments as their synchronous counterparts.
 * Optional arguments are nullable types defaulting to null, and the id used by the by-id, delete
 * and put calls is a string, not the int used as a listing filter.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a type implementing this interface carries that interface's members
    /// alongside the 24 here.
    /// </summary>
    public interface IPrimaryLearningDeviceAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Declared void, so failures can only surface through whatever the implementation throws;
        /// there is no return value to inspect.
        /// </summary>
        void DeletePrimaryLearningDeviceAccessDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePrimaryLearningDeviceAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are optional. offset and limit are int?, while the change-version
        /// bounds are long?, so version numbers beyond int range fit there.
        /// </summary>
        List<DeletedResource> DeletesPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and an int? primaryLearningDeviceAccessDescriptorId filter to the
        /// deleted listing's parameters, placed before snapshotIdentifier. The return type is the
        /// record model, not DeletedResource.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up by string id. ifNoneMatch precedes snapshotIdentifier, so passing only a
        /// snapshot requires a named argument or an explicit null.
        /// </summary>
        RalvoBexPrimaryLearningDeviceAccessDescriptor GetPrimaryLearningDeviceAccessDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only parameter and is not optional.
        /// </summary>
        void PostPrimaryLearningDeviceAccessDescriptor(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        ApiResponse<Object> PostPrimaryLearningDeviceAccessDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        /// <summary>
        /// Needs both the string id and the body. ifMatch, the trailing argument, defaults to null.
        /// </summary>
        void PutPrimaryLearningDeviceAccessDescriptor(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPrimaryLearningDeviceAccessDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async method pairs with the synchronous one of the same stem. Void becomes Task,
        /// and ApiResponse&lt;Object&gt; becomes Task of ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePrimaryLearningDeviceAccessDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePrimaryLearningDeviceAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven optional arguments as the synchronous listing, returning a Task of the record
        /// list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>>> GetPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task without a result, matching the void synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostPrimaryLearningDeviceAccessDescriptorAsync(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        /// <summary>
        /// Argument order matches the synchronous Put: id, body, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutPrimaryLearningDeviceAccessDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
    }
}
