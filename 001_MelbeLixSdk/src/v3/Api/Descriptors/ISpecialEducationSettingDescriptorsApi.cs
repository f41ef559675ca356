/*
 * Declares the client contract for RalvoBexSpecialEducationSettingDescriptor records, with the
 * same six operations and four call shapes as the other descriptor interfaces: synchronous,
 * synchronous WithHttpInfo, and their Task-based counterparts, 24 members in total. The plain list
 * and single-record reads return the descriptor objects directly, while the WithHttpInfo variants
 * wrap them in ApiResponse. The declared methods do not depend on one another and share no state.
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
    /// Because this interface extends IApiAccessor, code holding it can also reach that interface's
    /// members without a cast.
    /// </summary>
    public interface ISpecialEducationSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null, so a delete can be called with the string id
        /// alone.
        /// </summary>
        void DeleteSpecialEducationSettingDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSpecialEducationSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexSpecialEducationSettingDescriptor> DeletesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>> DeletesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six filters are nullable and default to null. The descriptor id filter is an int?,
        /// unlike the string id taken by the by-id, delete and put methods.
        /// </summary>
        List<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null);
        ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is the only optional argument; the string id is required.
        /// </summary>
        RalvoBexSpecialEducationSettingDescriptor GetSpecialEducationSettingDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the body, while Put below also takes the target id and an optional
        /// ifMatch.
        /// </summary>
        void PostSpecialEducationSettingDescriptor(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        ApiResponse<Object> PostSpecialEducationSettingDescriptorWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        void PutSpecialEducationSettingDescriptor(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because its plain partner is void and has no typed
        /// result.
        /// </summary>
        ApiResponse<Object> PutSpecialEducationSettingDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task-based member below matches a synchronous one above, parameter for parameter.
        /// </summary>
        Task DeleteSpecialEducationSettingDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSpecialEducationSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexSpecialEducationSettingDescriptor>> DeletesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>>> DeletesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null);
        /// <summary>
        /// Nests three generic levels: the Task yields an ApiResponse whose payload is the
        /// descriptor list, so callers await first and then read the wrapper.
        /// </summary>
        Task<ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>>> GetSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null);
        Task<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSpecialEducationSettingDescriptorAsync(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        Task<ApiResponse<Object>> PostSpecialEducationSettingDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        Task PutSpecialEducationSettingDescriptorAsync(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSpecialEducationSettingDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
    }
}
