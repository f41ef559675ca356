/*
 * Gives the client operations for RalvoBexLanguageInstructionProgramServiceDescriptor models:
 * by-id delete, two list queries (Deletes and Get), by-id fetch, create and replace. Every
 * operation has a sync member, a sync WithHttpInfo member returning ApiResponse, and async Task
 * counterparts of both, for 24 members in total. Sync and async signatures are identical apart
 * from the Task wrapping, so code can switch between them without changing arguments. No shared
 * state or required call sequence is expressed here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers carry that base contract in addition to these 24
    /// members.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// Removes by string id. The trailing ifMatch is optional and, by name, corresponds to the
        /// HTTP If-Match header.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; rather than void; the object type argument reflects
        /// that the plain form yields no value.
        /// </summary>
        ApiResponse<object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a List of models filtered only by offset, limit and the
        /// minChangeVersion/maxChangeVersion pair. Any of these may stay null, for example offset:
        /// 100 alone.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> DeletesLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Same query as the line above, but the list comes inside ApiResponse so the caller also
        /// receives the response wrapper.
        /// </summary>
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and an int? languageInstructionProgramServiceDescriptorId filter to the
        /// paging and change-version arguments.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null);

        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null);

        /// <summary>
        /// Takes a string id, unlike the int? filter of the list query, so the two identifiers are
        /// not the same type.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, returns void, and accepts no ifMatch.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        ApiResponse<object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        /// <summary>
        /// Replace needs the string id and the whole model; ifMatch defaults to null.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Async by-id delete returning Task, with the same string id and optional ifMatch as the
        /// sync form.
        /// </summary>
        Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Async list query; the six optional filters match the sync Get list exactly.
        /// </summary>
        Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null);

        Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null);

        Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostLanguageInstructionProgramServiceDescriptorAsync(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        Task<ApiResponse<object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        /// <summary>
        /// Async replace with the same three arguments as the sync form, returning a plain Task.
        /// </summary>
        Task PutLanguageInstructionProgramServiceDescriptorAsync(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
    }

}
