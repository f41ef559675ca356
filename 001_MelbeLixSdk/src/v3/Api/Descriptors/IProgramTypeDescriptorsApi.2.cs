/*
 * Declares the client contract for program type descriptors using RalvoBexProgramTypeDescriptor.
 * It offers six operations in four forms each: blocking or Task-returning, and plain or
 * WithHttpInfo. Every operation's four forms share one parameter list, and all optional parameters
 * default to null, so callers name only the arguments they set.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementation must satisfy both this interface and the inherited IApiAccessor.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain delete returns void. The WithHttpInfo form returns ApiResponse of Object,
        /// since no typed result is declared.
        /// </summary>
        void DeleteProgramTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four filters are int?, so DeletesProgramTypeDescriptors(minChangeVersion: 100,
        /// maxChangeVersion: 200) passes null for offset and limit rather than 0. The result is a
        /// list of descriptor models.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> DeletesProgramTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexProgramTypeDescriptor>> DeletesProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This adds totalCount, a bool?, and programTypeDescriptorId, an int?, to the four filters
        /// of the Deletes call. Leaving totalCount out passes null, not false.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null);
        ApiResponse<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null);
        /// <summary>
        /// The string id here differs in type from the int? programTypeDescriptorId filter of the
        /// list call. ifNoneMatch is optional.
        /// </summary>
        RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns void. Only the WithHttpInfo form exposes anything from the response.
        /// </summary>
        void PostProgramTypeDescriptor(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        ApiResponse<Object> PostProgramTypeDescriptorWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// The route id and the body model are separate parameters. ifMatch defaults to null.
        /// </summary>
        void PutProgramTypeDescriptor(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramTypeDescriptorWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the six operations in the same order with identical parameters.
        /// Async always precedes WithHttpInfo in their names.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramTypeDescriptor>> DeletesProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostProgramTypeDescriptorAsync(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramTypeDescriptorAsyncWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task PutProgramTypeDescriptorAsync(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
    }
}
