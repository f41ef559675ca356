/*
 * Defines the client contract for RalvoBexTribalAffiliationDescriptor records: delete by string
 * id, a Deletes list, a Get list with extra filters, a single get by id, create through Post and
 * replace through Put. Each of these six operations is declared four times, covering sync and
 * async and plain-body versus ApiResponse-wrapped results. Parameters after the required ones are
 * optional and default to null, so callers pass only what they need by name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Builds on IApiAccessor; implementers satisfy both that interface and the 24 methods listed
    /// here.
    /// </summary>
    public interface ITribalAffiliationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deleting needs only the id; the optional ifMatch is null when not given, and the void
        /// return drops any response detail.
        /// </summary>
        void DeleteTribalAffiliationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteTribalAffiliationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of RalvoBexTribalAffiliationDescriptor and takes four nullable ints:
        /// offset and limit plus a min and max change version.
        /// </summary>
        List<RalvoBexTribalAffiliationDescriptor> DeletesTribalAffiliationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTribalAffiliationDescriptor>> DeletesTribalAffiliationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds bool? totalCount and int? tribalAffiliationDescriptorId to the four Deletes-list
        /// parameters; the int id filter differs in type from the string id used by the by-id
        /// calls.
        /// </summary>
        List<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        ApiResponse<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        /// <summary>
        /// The by-id get pairs its required id with an optional ifNoneMatch string.
        /// </summary>
        RalvoBexTribalAffiliationDescriptor GetTribalAffiliationDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostTribalAffiliationDescriptor(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; where the plain Post returns void, so this is the form
        /// to use when the call's wrapper is needed.
        /// </summary>
        ApiResponse<object> PostTribalAffiliationDescriptorWithHttpInfo(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        /// <summary>
        /// Replacement takes the id and the record as separate required arguments, with ifMatch
        /// last and optional.
        /// </summary>
        void PutTribalAffiliationDescriptor(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        ApiResponse<object> PutTribalAffiliationDescriptorWithHttpInfo(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        Task DeleteTribalAffiliationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteTribalAffiliationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async Deletes list; its parameters and null defaults are identical to the synchronous
        /// version.
        /// </summary>
        Task<List<RalvoBexTribalAffiliationDescriptor>> DeletesTribalAffiliationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexTribalAffiliationDescriptor>>> DeletesTribalAffiliationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        Task<ApiResponse<List<RalvoBexTribalAffiliationDescriptor>>> GetTribalAffiliationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        /// <summary>
        /// Async single get returning Task&lt;RalvoBexTribalAffiliationDescriptor&gt;, with the
        /// same id and optional ifNoneMatch.
        /// </summary>
        Task<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostTribalAffiliationDescriptorAsync(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        Task<ApiResponse<object>> PostTribalAffiliationDescriptorAsyncWithHttpInfo(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        Task PutTribalAffiliationDescriptorAsync(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        /// <summary>
        /// Last declaration: async put whose Task yields ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutTribalAffiliationDescriptorAsyncWithHttpInfo(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
    }
}
