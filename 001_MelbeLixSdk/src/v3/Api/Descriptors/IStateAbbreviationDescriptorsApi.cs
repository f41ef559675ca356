/*
 * Declares the client contract for one descriptor resource, in the same shape as the staff leave
 * event category API, over the RalvoBexStateAbbreviationDescriptor model. It covers deleting by
 * string id, listing deletions within paging and change-version bounds, listing with optional
 * filters, fetching one by id, creating, and updating by id. Each operation is offered as a
 * payload-only call, an ApiResponse-returning WithHttpInfo call, and async versions of both.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;
    using Client;
    using System;
    using System.Collections.Generic; 
    using System.Threading.Tasks; 

    /// <summary>
    /// Holds no fields or default bodies, so every behaviour, including how null optional arguments
    /// are treated, is left to the implementing class.
    /// </summary>
    public interface IStateAbbreviationDescriptorsApi : IApiAccessor
    {
        void DeleteStateAbbreviationDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// The four int? arguments are independent, so a caller may set only minChangeVersion, only
        /// limit, or any mix, leaving the rest null.
        /// </summary>
        List<RalvoBexStateAbbreviationDescriptor> DeletesStateAbbreviationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> DeletesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// totalCount is a bool?, so it has three states: null (omitted), true and false. The
        /// trailing stateAbbreviationDescriptorId filter is an int? as well.
        /// </summary>
        List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null);
        
        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null);

        /// <summary>
        /// ifNoneMatch is the only optional argument, and the id is required and typed as a string.
        /// </summary>
        RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostStateAbbreviationDescriptor(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        
        ApiResponse<Object> PostStateAbbreviationDescriptorWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        /// <summary>
        /// The id and the body are passed separately, so nothing in the signature ties the id to
        /// any value inside the descriptor object.
        /// </summary>
        void PutStateAbbreviationDescriptor(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStateAbbreviationDescriptorWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
   
        /// <summary>
        /// The async members repeat the synchronous list in the same order: delete, deletions
        /// listing, listing, fetch, create, update.
        /// </summary>
        Task DeleteStateAbbreviationDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<RalvoBexStateAbbreviationDescriptor>> DeletesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Returns Task&lt;List&lt;...&gt;&gt;, so the list is available only after awaiting; the
        /// WithHttpInfo twin wraps it a second time in ApiResponse.
        /// </summary>
        Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null);
        
        Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null);

        Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStateAbbreviationDescriptorAsync(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        
        Task<ApiResponse<Object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        Task PutStateAbbreviationDescriptorAsync(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
   
    }
}
