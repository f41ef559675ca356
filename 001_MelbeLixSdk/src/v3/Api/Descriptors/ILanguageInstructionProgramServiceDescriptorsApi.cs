/*
 * Declares what a client offers for RalvoBexLanguageInstructionProgramServiceDescriptor values:
 * removing one by id, a Deletes listing, a filtered listing, a single read by id, creation, and
 * update by id. Each of these six operations is declared four times: plain, WithHttpInfo with an
 * ApiResponse result, and Async forms of both. The parameters follow the same layout as
 * ILanguageDescriptorsApi, with only the model type and the id filter name changing. No shared
 * state or call sequence is defined; the implementing class, which must also satisfy IApiAccessor,
 * decides how requests are built.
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
    /// Twenty-four methods in all, half synchronous and half Task-returning, with no properties or
    /// events.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both arguments are strings; passing only the id leaves ifMatch null.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the same model type the Get listing returns, though it accepts fewer
        /// filters: no totalCount and no id filter.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> DeletesLanguageInstructionProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// The filter languageInstructionProgramServiceDescriptorId is an int?, unlike the string
        /// id of the ById members; a call such as
        /// GetLanguageInstructionProgramServiceDescriptors(offset: 0, limit: 10, totalCount: true)
        /// leaves both change-version bounds and this filter null.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?));
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?));
        /// <summary>
        /// The optional second argument of this read is ifNoneMatch, which defaults to null.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The model is the only parameter, so creation has no optional arguments at all.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        ApiResponse<object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        /// <summary>
        /// Takes the id first and the model second; swapping them does not compile, since one is a
        /// string and the other the model type.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Async counterparts follow, in the same order and with the same parameter lists and
        /// defaults as the synchronous block.
        /// </summary>
        Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Nests three generic types: Task around ApiResponse around a List of the model.
        /// </summary>
        Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?));
        /// <summary>
        /// Returns a Task of one model; awaiting it gives the same type
        /// GetLanguageInstructionProgramServiceDescriptorsById returns directly.
        /// </summary>
        Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLanguageInstructionProgramServiceDescriptorAsync(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task<ApiResponse<object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task PutLanguageInstructionProgramServiceDescriptorAsync(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member, the async update with ApiResponse&lt;object&gt;, matching the synchronous
        /// PutLanguageInstructionProgramServiceDescriptorWithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
    }
}
