/*
 * Declares the client contract for RalvoBexLanguageDescriptor values, with the same six operations
 * as IInterventionEffectivenessRatingDescriptorsApi: delete by id, a Deletes listing, a filtered
 * listing, fetch by id, create and update by id. Every operation has a payload-only form, a
 * WithHttpInfo form returning ApiResponse, and Async versions of both that return Task.
 * Implementers also take on IApiAccessor, which this interface extends.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using Newtonsoft.Json;
using RestSharp.Serializers;
using RestSharpMethod = RestSharp.Method;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Each plain call is followed directly by its WithHttpInfo partner, in both the synchronous
    /// and asynchronous halves.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        void DeleteLanguageDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter is optional; for example DeletesLanguageDescriptors(limit: 25) leaves
        /// offset, minChangeVersion and maxChangeVersion null, so only limit reaches the
        /// implementation with a value.
        /// </summary>
        List<RalvoBexLanguageDescriptor> DeletesLanguageDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexLanguageDescriptor>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Adds totalCount, a bool? defaulting to null rather than false, and the int?
        /// languageDescriptorId filter to the four arguments the Deletes listing takes.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?));
        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?));
        /// <summary>
        /// Takes the id as a string plus an optional ifNoneMatch and returns a single
        /// RalvoBexLanguageDescriptor rather than a list.
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor);
        ApiResponse<object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        /// <summary>
        /// Put is the one member taking both an id and a model; ifMatch is optional and comes last.
        /// </summary>
        void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        ApiResponse<object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        /// <summary>
        /// The async half begins here and mirrors the synchronous declarations one for one, with
        /// Task standing in for void.
        /// </summary>
        Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLanguageDescriptor>> DeletesLanguageDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Same parameter list and defaults as GetLanguageDescriptors, so moving a call site to
        /// async needs only the await and the new name.
        /// </summary>
        Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?));
        Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor);
        Task<ApiResponse<object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        /// <summary>
        /// Closes the async half with the update counterpart returning
        /// Task&lt;ApiResponse&lt;object&gt;&gt;, matching PutLanguageDescriptorWithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
    }
}
