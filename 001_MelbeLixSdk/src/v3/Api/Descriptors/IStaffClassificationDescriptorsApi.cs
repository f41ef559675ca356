/*
 * Declares the client contract for RalvoBexStaffClassificationDescriptor records: delete by id, a
 * Deletes call that returns a list, a filtered list query, get by id, create and replace. Each has
 * a synchronous and a Task-based form, and each of those has a WithHttpInfo twin returning
 * ApiResponse, for 24 members. The interface holds no state, and the declarations impose no order
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must cover all 24 signatures. Renaming a parameter here also breaks callers
    /// that pass it by name through this interface.
    /// </summary>
    public interface IStaffClassificationDescriptorsApi : IApiAccessor
    {
        void DeleteStaffClassificationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a typed list of RalvoBexStaffClassificationDescriptor, unlike the by-id delete,
        /// which returns nothing.
        /// </summary>
        List<RalvoBexStaffClassificationDescriptor> DeletesStaffClassificationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffClassificationDescriptor>> DeletesStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// With no arguments every filter is null. GetStaffClassificationDescriptors(offset: 50,
        /// limit: 25) sets only the first two and leaves the change versions, totalCount and
        /// staffClassificationDescriptorId null.
        /// </summary>
        List<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null);
        ApiResponse<List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null);
        /// <summary>
        /// Returns a single descriptor rather than a list, keyed by a string id instead of the int?
        /// filter above.
        /// </summary>
        RalvoBexStaffClassificationDescriptor GetStaffClassificationDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostStaffClassificationDescriptor(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        ApiResponse<Object> PostStaffClassificationDescriptorWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        /// <summary>
        /// The id is passed apart from the staffClassificationDescriptor body, and ifMatch is the
        /// only optional argument.
        /// </summary>
        void PutStaffClassificationDescriptor(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStaffClassificationDescriptorWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half starts here. Members take the same parameters as their synchronous
        /// counterparts, with results wrapped in Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteStaffClassificationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStaffClassificationDescriptor>> DeletesStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStaffClassificationDescriptor>>> DeletesStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null);
        Task<ApiResponse<List<RalvoBexStaffClassificationDescriptor>>> GetStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null);
        Task<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Awaiting this yields an ApiResponse wrapping one descriptor rather than the bare
        /// descriptor.
        /// </summary>
        Task<ApiResponse<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStaffClassificationDescriptorAsync(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        Task<ApiResponse<Object>> PostStaffClassificationDescriptorAsyncWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        Task PutStaffClassificationDescriptorAsync(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
    }
}
