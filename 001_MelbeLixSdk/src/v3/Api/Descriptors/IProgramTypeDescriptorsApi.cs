/*
 * Declares the calls for RalvoBexProgramTypeDescriptor records across six operations: delete by
 * id, list deletions, list, get by id, post and put. Each comes in a plain and a WithHttpInfo
 * form, the latter wrapping the result in ApiResponse, and each of those in a synchronous and a
 * Task-returning form. Every optional argument is nullable with a null default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Builds on IApiAccessor; an implementer must provide both that contract and the 24 members
    /// here.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch falls back to null. The WithHttpInfo partner returns
        /// ApiResponse&lt;Object&gt; because the plain form is void.
        /// </summary>
        void DeleteProgramTypeDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeleteProgramTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Lists descriptors from offset, limit and two change-version arguments, all int?
        /// defaulting to null; there is no id or totalCount here, unlike GetProgramTypeDescriptors.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> DeletesProgramTypeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexProgramTypeDescriptor>> DeletesProgramTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Extends the deletions argument list with totalCount and an int? programTypeDescriptorId;
        /// note that this id is numeric, whereas GetProgramTypeDescriptorsById, delete and put take
        /// a string.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programTypeDescriptorId = default(int?));
        ApiResponse<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programTypeDescriptorId = default(int?));
        /// <summary>
        /// The fetch by id takes ifNoneMatch, while delete and put take ifMatch; it returns one
        /// descriptor, not a list.
        /// </summary>
        RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string));
        /// <summary>
        /// Post needs just the body; it has neither an id nor a conditional argument.
        /// </summary>
        void PostProgramTypeDescriptor(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        ApiResponse<Object> PostProgramTypeDescriptorWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        void PutProgramTypeDescriptor(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = default(string));
        ApiResponse<Object> PutProgramTypeDescriptorWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Async counterparts keep every parameter and default of the synchronous members,
        /// returning Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeleteProgramTypeDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<Object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<RalvoBexProgramTypeDescriptor>> DeletesProgramTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programTypeDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programTypeDescriptorId = default(int?));
        Task<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));
        Task PostProgramTypeDescriptorAsync(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        Task<ApiResponse<Object>> PostProgramTypeDescriptorAsyncWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// Matches PutProgramTypeDescriptor argument for argument: string id, descriptor body, then
        /// optional ifMatch.
        /// </summary>
        Task PutProgramTypeDescriptorAsync(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = default(string));
        Task<ApiResponse<Object>> PutProgramTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = default(string));
    }
}
