/*
 * Declares the client contract for student characteristic descriptor resources. Every operation
 * appears once as a blocking method and once as a Task-returning method. Each of those has a plain
 * form that yields only the payload (or nothing) and a WithHttpInfo form that yields an
 * ApiResponse wrapped around the same payload type. Collection reads take nullable paging,
 * change-version, count and snapshot arguments that all default to null, while single-item calls
 * take a string id. Because the interface also inherits IApiAccessor, an implementer must satisfy
 * both contracts.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using DescriptorModels = RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Code that depends on this interface rather than on a concrete class can be given any
    /// implementation, for example a test double. Such an implementation must supply all
    /// twenty-eight members declared here, fourteen in each region.
    /// </summary>
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only the id is required. ifMatch defaults to null, so a call with just an id string
        /// compiles. The void return hands the caller no response data; the WithHttpInfo variant
        /// below exists for callers that need it.
        /// </summary>
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same two arguments as the void delete. The type argument Object means the
        /// wrapper carries no typed model for the caller to use.
        /// </summary>
        ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and optional, so a call with no arguments is valid.
        /// offset and limit are int? while the change-version bounds are long?, so a version such
        /// as 3000000000, which exceeds int range, still fits. Each list element is the
        /// Delete-tracking model type, not the descriptor model.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra int? id filter sits sixth, which pushes snapshotIdentifier to seventh place. A
        /// positional call that passes a snapshot string as the sixth argument will not compile
        /// here, because a string cannot bind to int?. Named arguments avoid the mismatch.
        /// </summary>
        List<DescriptorModels.RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, unlike the int? id filter on the list query, so the two cannot
        /// be passed interchangeably. ifNoneMatch and snapshotIdentifier are optional, and the
        /// result is a single model rather than a list.
        /// </summary>
        DescriptorModels.RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<DescriptorModels.RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list and order as the Deletes query, so the same argument set can
        /// be reused for both. Only the element type of the returned list differs.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange> KeyChangesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Put, it takes no separate id and no ifMatch argument; the model object is the
        /// only input.
        /// </summary>
        void PostStudentCharacteristicDescriptor(DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Both the id and the model are required, and ifMatch is optional and last. Omitting it
        /// passes null.
        /// </summary>
        void PutStudentCharacteristicDescriptor(string id, DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async region mirrors the synchronous one member for member, with identical
        /// parameters and defaults. A void return becomes a non-generic Task, and a return type T
        /// becomes Task&lt;T&gt;. Completion, and any exception the implementation raises, is
        /// observed by awaiting the Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In these names the Async suffix comes before WithHttpInfo, giving
        /// DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo rather than a name ending in
        /// Async.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same seven-parameter order as its synchronous twin, including the int? id
        /// filter ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<DescriptorModels.RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DescriptorModels.RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<DescriptorModels.RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>>> KeyChangesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task, so awaiting it yields no value; the AsyncWithHttpInfo form on the
        /// next line yields ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentCharacteristicDescriptorAsync(DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        System.Threading.Tasks.Task PutStudentCharacteristicDescriptorAsync(string id, DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, DescriptorModels.RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
