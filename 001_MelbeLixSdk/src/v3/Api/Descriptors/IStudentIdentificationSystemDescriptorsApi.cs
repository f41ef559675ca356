/*
 * Declares the client contract for one descriptor resource over the
 * RalvoBexStudentIdentificationSystemDescriptor model. Six operations are given: delete by id,
 * list deletions, list with filters, get by id, create, and update by id. Each has a synchronous
 * payload form, a synchronous WithHttpInfo form that returns ApiResponse, and Task-returning
 * versions of both, giving four members per operation. The interface keeps no state; nullable
 * arguments let callers leave out paging, change-version, count, id-filter and precondition
 * values.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;
    using Client;
    using System;
    using System.Collections.Generic; 
    using System.Threading.Tasks; 

    /// <summary>
    /// An implementer must provide all members here; omitting an async twin breaks compilation,
    /// because interface members carry no default body here.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so callers that pass only the id supply no precondition value.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// minChangeVersion and maxChangeVersion are separate int? values, so a caller can bound
        /// only one side of the range by leaving the other null.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> DeletesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Adds totalCount and studentIdentificationSystemDescriptorId on top of the deletions
        /// listing's four arguments, giving six optional parameters in a fixed order that
        /// positional callers must follow.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null);
        
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null);

        /// <summary>
        /// The single-item lookup takes a string id, not the int? used by the list filter, so
        /// callers holding one cannot pass it where the other is expected.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// No optional arguments: the body is required, and there is no ifMatch or id.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        
        ApiResponse<Object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);

        /// <summary>
        /// Takes the id and the body separately, followed by the optional ifMatch; the body type is
        /// the same model used by create.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
   
        /// <summary>
        /// The async delete returns a plain Task; its WithHttpInfo twin returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<RalvoBexStudentIdentificationSystemDescriptor>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null);
        
        /// <summary>
        /// Has the same six optional parameters as the synchronous WithHttpInfo listing, with the
        /// result wrapped twice: first in ApiResponse, then in Task.
        /// </summary>
        Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null);

        Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        
        Task<ApiResponse<Object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);

        Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Last of the async members, mirroring the synchronous WithHttpInfo update, so the
        /// interface ends with each operation present in all four forms.
        /// </summary>
        Task<ApiResponse<Object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
   
    }
}
