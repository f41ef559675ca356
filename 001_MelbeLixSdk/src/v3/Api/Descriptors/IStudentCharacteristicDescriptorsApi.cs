/*
 * Declares the client contract for one descriptor resource over the
 * RalvoBexStudentCharacteristicDescriptor model. It offers a delete, a deletions listing, a
 * filtered listing, a single fetch, a create and an update. Read operations return the model or a
 * list of it; write operations return void or ApiResponse<Object>. Each exists as a blocking and a
 * Task-based call, each with a payload-only and a WithHttpInfo form, and all optional arguments
 * default to null.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;
    using Client;
    using System;
    using System.Collections.Generic; 
    using System.Threading.Tasks; 

    /// <summary>
    /// Depends only on types imported from MelbeLix.Sdk.v3.Models.Descriptors, Client and System,
    /// so a test double can implement it without any transport code.
    /// </summary>
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; rather than a typed payload, since delete carries no
        /// descriptor in its result.
        /// </summary>
        ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Unlike the Get listing, this has no totalCount or studentCharacteristicDescriptorId
        /// argument, so callers cannot narrow deletions to one descriptor through this signature.
        /// </summary>
        List<RalvoBexStudentCharacteristicDescriptor> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Example: offset 0 with limit 25 and every other argument null asks for a first page with
        /// no change-version window, no count flag and no id filter.
        /// </summary>
        List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null);
        
        ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null);

        /// <summary>
        /// The string id here differs in type from the int? studentCharacteristicDescriptorId list
        /// filter, so the two are not the same parameter.
        /// </summary>
        RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Takes the model only. Since the return type is void, the created resource's id is not
        /// handed back through this signature.
        /// </summary>
        void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        
        ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        /// <summary>
        /// The optional ifMatch follows the required id and body, so positional callers must supply
        /// both before it.
        /// </summary>
        void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
   
        /// <summary>
        /// Returns a bare Task, so awaiting it yields no value; errors surface through the awaited
        /// task.
        /// </summary>
        Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<RalvoBexStudentCharacteristicDescriptor>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        Task<ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null);
        
        Task<ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null);

        Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        
        Task<ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        /// <summary>
        /// Mirrors the synchronous update exactly, including the order and default of ifMatch.
        /// </summary>
        Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
   
    }
}
