/*
 * Describes the operations a client provides for RalvoBexOtherNameTypeDescriptor, split into six
 * actions that each come in four variants. The actions are removal by string id, a Deletes listing
 * bounded by offset, limit and change versions, a listing with those bounds plus a count flag and
 * an integer id filter, single fetch, create and replace. The plain variants return the model, a
 * list or nothing, and the WithHttpInfo variants wrap the same outcome in ApiResponse, using
 * object where nothing typed comes back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The interface extends IApiAccessor, so a class that implements it must meet both contracts.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : IApiAccessor
    {
        void DeleteOtherNameTypeDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// With every argument defaulting to null, calling it with no arguments is valid.
        /// </summary>
        List<RalvoBexOtherNameTypeDescriptor> DeletesOtherNameTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexOtherNameTypeDescriptor>> DeletesOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Only this listing takes totalCount, a nullable bool that stays null unless passed.
        /// </summary>
        List<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);

        ApiResponse<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        /// <summary>
        /// Fetch by id accepts an optional ifNoneMatch string, whereas delete and replace accept
        /// ifMatch.
        /// </summary>
        RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostOtherNameTypeDescriptor(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        ApiResponse<object> PostOtherNameTypeDescriptorWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Replace pairs the string id with a full model; create, just above, takes the model
        /// alone.
        /// </summary>
        void PutOtherNameTypeDescriptor(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutOtherNameTypeDescriptorWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Task versions begin here, one for each blocking member above.
        /// </summary>
        Task DeleteOtherNameTypeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexOtherNameTypeDescriptor>> DeletesOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexOtherNameTypeDescriptor>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);

        Task<ApiResponse<List<RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        Task<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Wraps the fetched model in ApiResponse and keeps the same id and ifNoneMatch inputs.
        /// </summary>
        Task<ApiResponse<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostOtherNameTypeDescriptorAsync(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        Task<ApiResponse<object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        Task PutOtherNameTypeDescriptorAsync(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Final member, the Task form of the wrapped replace call.
        /// </summary>
        Task<ApiResponse<object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
    }
}
