/*
 * Declares the client contract for one descriptor resource: delete by id, a paged listing of
 * deletions, a paged and filterable listing, fetch by id, create, and update by id. Every
 * operation comes in four forms: a blocking call that returns only the payload, a blocking
 * WithHttpInfo call that returns an ApiResponse wrapper, and the Task-based twins of both. Every
 * optional argument defaults to null, so callers pass only the filters, paging values or
 * preconditions they need. The interface holds no state and adds its members on top of
 * IApiAccessor.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;
    using Client;
    using System;
    using System.Collections.Generic; 
    using System.Threading.Tasks; 

    /// <summary>
    /// An implementing class must supply every member listed here as well as those of IApiAccessor.
    /// The synchronous and asynchronous sets mirror each other one for one, so a new operation
    /// needs all four forms to keep that symmetry.
    /// </summary>
    public interface IStaffLeaveEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller learns nothing from a normal return, and an implementation can
        /// signal failure only by throwing. The WithHttpInfo form returns an
        /// ApiResponse&lt;Object&gt; wrapper instead.
        /// </summary>
        void DeleteStaffLeaveEventCategoryDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStaffLeaveEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Takes only paging and change-version bounds, with no totalCount flag and no descriptor
        /// id filter, unlike the Get listing. It still returns a list typed as the same descriptor
        /// model.
        /// </summary>
        List<RalvoBexStaffLeaveEventCategoryDescriptor> DeletesStaffLeaveEventCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>> DeletesStaffLeaveEventCategoryDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The staffLeaveEventCategoryDescriptorId filter is an int?, while the by-id operations
        /// key on a string id, so the two identifiers cannot be swapped without conversion. Leaving
        /// every argument null passes no filter, offset or limit.
        /// </summary>
        List<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null);
        
        ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null);

        /// <summary>
        /// The plain form returns the descriptor object itself; its WithHttpInfo twin wraps the
        /// same type in ApiResponse.
        /// </summary>
        RalvoBexStaffLeaveEventCategoryDescriptor GetStaffLeaveEventCategoryDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the body and no id, unlike Put, which takes both the id string and the
        /// body.
        /// </summary>
        void PostStaffLeaveEventCategoryDescriptor(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        
        ApiResponse<Object> PostStaffLeaveEventCategoryDescriptorWithHttpInfo(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);

        /// <summary>
        /// Delete and Put are the only operations here that accept ifMatch; Post has no such
        /// argument.
        /// </summary>
        void PutStaffLeaveEventCategoryDescriptor(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStaffLeaveEventCategoryDescriptorWithHttpInfo(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
   
        /// <summary>
        /// The async half begins here. Each method returns Task in place of void, or wraps the
        /// synchronous return type in Task&lt;...&gt;, with the same parameters and defaults.
        /// </summary>
        Task DeleteStaffLeaveEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteStaffLeaveEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<RalvoBexStaffLeaveEventCategoryDescriptor>> DeletesStaffLeaveEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        Task<ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>>> DeletesStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null);
        
        Task<ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>>> GetStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null);

        Task<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStaffLeaveEventCategoryDescriptorAsync(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        
        Task<ApiResponse<Object>> PostStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);

        Task PutStaffLeaveEventCategoryDescriptorAsync(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
   
    }
}
