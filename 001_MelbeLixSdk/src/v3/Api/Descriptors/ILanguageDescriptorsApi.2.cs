/*
 * Defines the client surface for RalvoBexLanguageDescriptor resources as delete, deleted-list,
 * list, get-by-id, create and replace. Each operation appears four times: sync, sync with an
 * ApiResponse wrapper, and the async Task forms of both. Parameters and defaults match between the
 * sync and async members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because it extends IApiAccessor, a language-descriptor client can be handled through that
    /// base interface as well.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// The id is a string; passing null for ifMatch, or leaving it out, keeps the call to the
        /// id alone.
        /// </summary>
        void DeleteLanguageDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Paging and change-version bounds are all int? with default null, so this list call can
        /// be made with no arguments at all.
        /// </summary>
        List<RalvoBexLanguageDescriptor> DeletesLanguageDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexLanguageDescriptor>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This is the same as the Deletes list plus totalCount (bool?) and an int?
        /// languageDescriptorId filter, all of them optional.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null);

        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null);

        /// <summary>
        /// The optional ifNoneMatch is the only argument besides the string id.
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model alone and is void; use the WithHttpInfo variant when the status
        /// or headers are needed.
        /// </summary>
        void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor);

        ApiResponse<object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);

        /// <summary>
        /// Replace pairs a string id with the full model, and ifMatch may follow.
        /// </summary>
        void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        ApiResponse<object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        /// <summary>
        /// Async twin of the by-id delete; it returns a bare Task, since the sync form is void.
        /// </summary>
        Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexLanguageDescriptor>> DeletesLanguageDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Uses the same optional arguments as the sync list, and the list arrives wrapped in Task.
        /// </summary>
        Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null);

        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null);

        Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor);

        Task<ApiResponse<object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);

        Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
    }

}
