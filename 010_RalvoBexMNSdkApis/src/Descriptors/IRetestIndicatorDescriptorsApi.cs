/*
 * Declares the operations for one descriptor resource: seven of them, each offered blocking,
 * blocking with ApiResponse, Task-returning, and Task-returning with ApiResponse, for twenty-eight
 * members over IApiAccessor. Unlike the other interfaces in this namespace, it writes Task
 * unqualified, relying on the System.Threading.Tasks import. Nullable parameters default to null,
 * and those defaults bind at compile time to calls made through this interface type. Adding or
 * reordering a member changes the contract for every implementing class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of RetestIndicatorDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and ifMatch is optional. The plain shape returns nothing.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, the only blocking delete shape with a result.
        /// </summary>
        ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task here resolves through using System.Threading.Tasks. If another imported namespace
        /// such as RalvoBex.MN.Sdk.Client declared a type named Task, this name would become
        /// ambiguous and fail to compile.
        /// </summary>
        Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional: int? offset and limit, long? version bounds, bool?
        /// totalCount, and string snapshotIdentifier. Because they are bool? and so on rather than
        /// plain values, an omitted argument stays distinguishable from false or zero.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete> DeletesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds retestIndicatorDescriptorId as an int? before snapshotIdentifier, so
        /// snapshotIdentifier sits seventh here and sixth on the change queries; pass it by name to
        /// avoid the mismatch.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id plus optional ifNoneMatch and snapshotIdentifier, and returns a single
        /// model instead of a list.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same argument list as the deletes query, so one set of paging and version
        /// values serves both calls.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange> KeyChangesRetestIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>> KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain shape takes the model alone and returns nothing; only the WithHttpInfo shapes
        /// return a response object.
        /// </summary>
        void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// Order is id, model, ifMatch. Positional callers must keep it, and only ifMatch can be
        /// dropped.
        /// </summary>
        void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
    }
}
