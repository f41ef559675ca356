/*
 * Declares the client contract for proficiency descriptors, typed to
 * RalvoBexProficiencyDescriptor, with the same operations and parameter lists as the other
 * descriptor interfaces in this namespace. Every operation comes in a blocking and a
 * Task-returning form, each with a WithHttpInfo twin that returns ApiResponse around the same
 * result. Operations with no payload pair a void or Task form with ApiResponse<object>.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Task = System.Threading.Tasks.Task;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IProficiencyDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. Leaving ifMatch out passes null, so implementations must handle
        /// that case.
        /// </summary>
        void DeleteProficiencyDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// This returns DeletedResource entries, not RalvoBexProficiencyDescriptor. Callers cannot
        /// read deleted records back through the descriptor type.
        /// </summary>
        List<DeletedResource> DeletesProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The WithHttpInfo twin returns ApiResponse&lt;List&lt;DeletedResource&gt;&gt; with the
        /// same five optional parameters and no totalCount.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every parameter is optional. GetProficiencyDescriptors(0, 50) binds offset 0 and limit
        /// 50, while GetProficiencyDescriptors(limit: 50) leaves offset null rather than 0.
        /// </summary>
        List<RalvoBexProficiencyDescriptor> GetProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The string id here is a different parameter from the int? proficiencyDescriptorId filter
        /// on the list call.
        /// </summary>
        RalvoBexProficiencyDescriptor GetProficiencyDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Put below, Post has no id and no ifMatch.
        /// </summary>
        void PostProficiencyDescriptor(RalvoBexProficiencyDescriptor proficiencyDescriptor);
        ApiResponse<object> PostProficiencyDescriptorWithHttpInfo(RalvoBexProficiencyDescriptor proficiencyDescriptor);
        /// <summary>
        /// Put takes the id, then the body, then the optional ifMatch, which defaults to null.
        /// </summary>
        void PutProficiencyDescriptor(string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);
        ApiResponse<object> PutProficiencyDescriptorWithHttpInfo(string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);

        /// <summary>
        /// The async delete mirrors the synchronous one and returns a plain Task because there is
        /// no payload.
        /// </summary>
        Task DeleteProficiencyDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same optional parameters and defaults as GetProficiencyDescriptors, returned as
        /// Task&lt;List&lt;RalvoBexProficiencyDescriptor&gt;&gt;.
        /// </summary>
        Task<List<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProficiencyDescriptor>>> GetProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? proficiencyDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostProficiencyDescriptorAsync(RalvoBexProficiencyDescriptor proficiencyDescriptor);
        Task<ApiResponse<object>> PostProficiencyDescriptorAsyncWithHttpInfo(RalvoBexProficiencyDescriptor proficiencyDescriptor);
        Task PutProficiencyDescriptorAsync(string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);
        /// <summary>
        /// Async precedes WithHttpInfo in every async ApiResponse name in this interface, ending
        /// with this Put.
        /// </summary>
        Task<ApiResponse<object>> PutProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = null);
    }
}
