/*
 * Declares the client contract for one descriptor resource, typed on
 * RalvoBexOldEthnicityDescriptor, with six operations: delete by id, a paged Deletes listing, a
 * paged and filterable listing, fetch by id, create and replace. Each operation comes in four
 * forms: blocking or Task-based, and returning either the bare result or an ApiResponse around it.
 * The interface itself holds no state and fixes no call order, and an implementing class also
 * takes on whatever IApiAccessor requires.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations supply 24 members, and within each operation all four forms share one
    /// parameter list.
    /// </summary>
    public interface IOldEthnicityDescriptorsApi : IApiAccessor
    {
        void DeleteOldEthnicityDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain form returns void and so has no
        /// typed body to carry.
        /// </summary>
        ApiResponse<object> DeleteOldEthnicityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The offset, limit and change-version bounds are nullable and default to null, so a bare
        /// call passes none of them.
        /// </summary>
        List<RalvoBexOldEthnicityDescriptor> DeletesOldEthnicityDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexOldEthnicityDescriptor>> DeletesOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds a totalCount flag and an int? descriptor id filter to the Deletes bounds; this id
        /// is an int, while the by-id members take a string.
        /// </summary>
        List<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);

        ApiResponse<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        /// <summary>
        /// The only read here with an extra string parameter, ifNoneMatch, which also defaults to
        /// null.
        /// </summary>
        RalvoBexOldEthnicityDescriptor GetOldEthnicityDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostOldEthnicityDescriptor(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);

        ApiResponse<object> PostOldEthnicityDescriptorWithHttpInfo(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        /// <summary>
        /// Unlike the Post form, a replace needs the string id as well as the model.
        /// </summary>
        void PutOldEthnicityDescriptor(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);

        ApiResponse<object> PutOldEthnicityDescriptorWithHttpInfo(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);

        Task DeleteOldEthnicityDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// In the async wrapper names, Async comes before WithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> DeleteOldEthnicityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexOldEthnicityDescriptor>> DeletesOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexOldEthnicityDescriptor>>> DeletesOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);

        Task<ApiResponse<List<RalvoBexOldEthnicityDescriptor>>> GetOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        Task<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostOldEthnicityDescriptorAsync(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);

        Task<ApiResponse<object>> PostOldEthnicityDescriptorAsyncWithHttpInfo(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        Task PutOldEthnicityDescriptorAsync(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutOldEthnicityDescriptorAsyncWithHttpInfo(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
    }
}
