/*
 * Defines the client surface for early learning setting descriptors, with
 * NeEarlyLearningSettingDescriptor as the single model type in and out. It covers deleting one
 * record by string id, listing through a paged "Deletes" call, listing with paging, change-version
 * and id filters, reading one by id, creating and updating. Every operation exists in four shapes:
 * synchronous or Task-based, each either plain or WithHttpInfo, where the WithHttpInfo shape
 * returns ApiResponse around the plain result. The interface extends IApiAccessor, so implementers
 * take on that contract as well.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// All members are declared without bodies, so an implementing class must supply every
    /// synchronous and asynchronous variant.
    /// </summary>
    public interface IEarlyLearningSettingDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Both delete forms take the same two parameters, and ifMatch may be left out because it
        /// defaults to null.
        /// </summary>
        void DeleteEarlyLearningSettingDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteEarlyLearningSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The four filters are nullable ints with null defaults, so a bare call passes no paging
        /// or change-version values at all. Compared with the Get listing, totalCount and
        /// earlyLearningSettingDescriptorId are absent.
        /// </summary>
        List<NeEarlyLearningSettingDescriptor> DeletesEarlyLearningSettingDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        ApiResponse<List<NeEarlyLearningSettingDescriptor>> DeletesEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// Named arguments let callers set any mix of filters. For example, minChangeVersion: 100
        /// and maxChangeVersion: 200 with nothing else leaves offset, limit, totalCount and the id
        /// filter null.
        /// </summary>
        List<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? earlyLearningSettingDescriptorId = default(int?));

        ApiResponse<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? earlyLearningSettingDescriptorId = default(int?));

        /// <summary>
        /// This returns a single model rather than a list. Its optional ifNoneMatch defaults to
        /// null, while the listing calls take no such parameter.
        /// </summary>
        NeEarlyLearningSettingDescriptor GetEarlyLearningSettingDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostEarlyLearningSettingDescriptor(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        ApiResponse<object> PostEarlyLearningSettingDescriptorWithHttpInfo(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        /// <summary>
        /// Update needs the string id separately from the model, followed by an optional ifMatch.
        /// Create above takes the model alone.
        /// </summary>
        void PutEarlyLearningSettingDescriptor(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        ApiResponse<object> PutEarlyLearningSettingDescriptorWithHttpInfo(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Async counterparts begin here. Each keeps the parameters and defaults of its synchronous
        /// twin, and its Task or Task&lt;T&gt; wraps that twin's return type.
        /// </summary>
        Task DeleteEarlyLearningSettingDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEarlyLearningSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<NeEarlyLearningSettingDescriptor>> DeletesEarlyLearningSettingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<ApiResponse<List<NeEarlyLearningSettingDescriptor>>> DeletesEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? earlyLearningSettingDescriptorId = default(int?));

        Task<ApiResponse<List<NeEarlyLearningSettingDescriptor>>> GetEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? earlyLearningSettingDescriptorId = default(int?));

        /// <summary>
        /// Awaiting this gives one NeEarlyLearningSettingDescriptor, and the WithHttpInfo member
        /// after it gives the same wrapped in ApiResponse.
        /// </summary>
        Task<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostEarlyLearningSettingDescriptorAsync(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        Task<ApiResponse<object>> PostEarlyLearningSettingDescriptorAsyncWithHttpInfo(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        /// <summary>
        /// Only the asynchronous Put and delete members take ifMatch. The asynchronous Post does
        /// not, matching the synchronous side.
        /// </summary>
        Task PutEarlyLearningSettingDescriptorAsync(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutEarlyLearningSettingDescriptorAsyncWithHttpInfo(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
