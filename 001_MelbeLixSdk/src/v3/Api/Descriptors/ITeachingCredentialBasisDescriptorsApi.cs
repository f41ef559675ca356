/*
 * Declares the client surface for teaching credential basis descriptors as
 * RalvoBexTeachingCredentialBasisDescriptor models. It offers delete by id, a Deletes call that
 * returns a list, a filtered listing, read by id, create and replace. The blocking members come
 * first, each as a bare-result method plus an ApiResponse-returning WithHttpInfo twin. The
 * awaitable members then repeat the same six operations with identical parameters, wrapped in
 * Task. Depending on the interface rather than a class lets any implementation be supplied.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// As an IApiAccessor, an implementation must provide that interface's members as well.
    /// </summary>
    public interface ITeachingCredentialBasisDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is a required string and ifMatch an optional string defaulting to null; nothing is
        /// returned.
        /// </summary>
        void DeleteTeachingCredentialBasisDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteTeachingCredentialBasisDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same paging and change-version parameters as the listing below, minus
        /// totalCount and the id filter, and likewise returns a list of models.
        /// </summary>
        List<RalvoBexTeachingCredentialBasisDescriptor> DeletesTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> DeletesTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six parameters are nullable and optional. teachingCredentialBasisDescriptorId is
        /// typed int, unlike the string id of the by-id operations, so a value from one cannot be
        /// passed to the other without conversion.
        /// </summary>
        List<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null);
        ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null);
        RalvoBexTeachingCredentialBasisDescriptor GetTeachingCredentialBasisDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the model is passed, and the void return gives the caller no created record back.
        /// </summary>
        void PostTeachingCredentialBasisDescriptor(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        ApiResponse<object> PostTeachingCredentialBasisDescriptorWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        /// <summary>
        /// Requires both the id and the model; ifMatch may be left out.
        /// </summary>
        void PutTeachingCredentialBasisDescriptor(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
        ApiResponse<object> PutTeachingCredentialBasisDescriptorWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
        Task DeleteTeachingCredentialBasisDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteTeachingCredentialBasisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexTeachingCredentialBasisDescriptor>> DeletesTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>> DeletesTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null);
        /// <summary>
        /// The awaited result is the same ApiResponse of a model list that the blocking
        /// WithHttpInfo listing returns directly.
        /// </summary>
        Task<ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>> GetTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null);
        Task<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostTeachingCredentialBasisDescriptorAsync(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        Task<ApiResponse<object>> PostTeachingCredentialBasisDescriptorAsyncWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor);
        /// <summary>
        /// Returns a plain Task, so awaiting it gives no value, matching the void blocking Put.
        /// </summary>
        Task PutTeachingCredentialBasisDescriptorAsync(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutTeachingCredentialBasisDescriptorAsyncWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null);
    }
}
