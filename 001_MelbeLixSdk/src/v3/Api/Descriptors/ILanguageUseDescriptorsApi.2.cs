/*
 * Specifies the client calls for RalvoBexLanguageUseDescriptor models: delete by id, list deleted
 * entries, list with filters, fetch one by id, create and replace. Each call comes as a sync
 * member, a sync member with an ApiResponse wrapper, and async Task forms of both. Their arguments
 * line up one for one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any language-use client also satisfies that base interface.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// Deletes by string id; leaving ifMatch null makes the id the only input.
        /// </summary>
        void DeleteLanguageUseDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteLanguageUseDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All four filters are nullable int with default null, so for example limit: 10 alone is a
        /// valid call.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> DeletesLanguageUseDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexLanguageUseDescriptor>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The Get list accepts the same four filters plus totalCount and an int?
        /// languageUseDescriptorId.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null);

        ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null);

        /// <summary>
        /// Returns one model for a string id; ifNoneMatch is optional.
        /// </summary>
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creating needs only the model and gives back nothing; the WithHttpInfo form exposes the
        /// response wrapper instead.
        /// </summary>
        void PostLanguageUseDescriptor(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        ApiResponse<object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Replacing takes the string id, the model, and an optional ifMatch.
        /// </summary>
        void PutLanguageUseDescriptor(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        ApiResponse<object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        /// <summary>
        /// Async counterpart of the by-id delete, returning Task in place of void.
        /// </summary>
        Task DeleteLanguageUseDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexLanguageUseDescriptor>> DeletesLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Async Get list; its arguments and defaults copy the sync version.
        /// </summary>
        Task<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null);

        Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null);

        Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostLanguageUseDescriptorAsync(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        Task<ApiResponse<object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Async replace mirrors the sync signature and completes as a plain Task.
        /// </summary>
        Task PutLanguageUseDescriptorAsync(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
    }

}
