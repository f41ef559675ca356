/*
 * Declares the client operations on RalvoBexLanguageUseDescriptor values, matching
 * ILanguageDescriptorsApi member for member, with only the model type, the names and the list id
 * filter changed. The six operations are delete by id, a Deletes listing, a filtered listing, read
 * by id, create and update by id, each with plain, WithHttpInfo and two Async forms. The interface
 * holds no state and sets no call order; implementers must also meet IApiAccessor.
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
    /// A descriptor is addressed by a string id in the delete, read and update members, and
    /// filtered by an int? languageUseDescriptorId in the Get listing.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {
        void DeleteLanguageUseDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLanguageUseDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, minChangeVersion and maxChangeVersion are all int?, so
        /// DeletesLanguageUseDescriptors() with no arguments passes four nulls.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> DeletesLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexLanguageUseDescriptor>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// totalCount is bool?, so it has three states: null when omitted, or true or false when
        /// set.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?));
        ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?));
        /// <summary>
        /// Returns one model; the WithHttpInfo form below carries the same model inside
        /// ApiResponse&lt;RalvoBexLanguageUseDescriptor&gt;.
        /// </summary>
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post and Put both return nothing in their plain forms, and their WithHttpInfo forms use
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void PostLanguageUseDescriptor(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        ApiResponse<object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        void PutLanguageUseDescriptor(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        ApiResponse<object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        /// <summary>
        /// From here each synchronous member reappears with Async in its name and a Task result,
        /// its parameters unchanged.
        /// </summary>
        Task DeleteLanguageUseDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLanguageUseDescriptor>> DeletesLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?));
        /// <summary>
        /// The async WithHttpInfo list query; awaiting it yields
        /// ApiResponse&lt;List&lt;RalvoBexLanguageUseDescriptor&gt;&gt;.
        /// </summary>
        Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?));
        Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLanguageUseDescriptorAsync(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task<ApiResponse<object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task PutLanguageUseDescriptorAsync(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member, the async update returning Task&lt;ApiResponse&lt;object&gt;&gt;; its id,
        /// model and optional ifMatch match PutLanguageUseDescriptor.
        /// </summary>
        Task<ApiResponse<object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
    }
}
