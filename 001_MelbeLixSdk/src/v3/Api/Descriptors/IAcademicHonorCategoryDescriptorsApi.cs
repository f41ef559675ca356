using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;


namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers take on IApiAccessor's members in addition to the twenty-four methods below.
    /// </summary>
    public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; a caller that needs the response wrapper uses the WithHttpInfo twin
        /// that follows.
        /// </summary>
        void DeleteAcademicHonorCategoryDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The four int? arguments match the first four of the Get listing below, so paging and
        /// change-version windows can be passed the same way to both; this listing has no count
        /// flag and no id filter.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor> DeletesAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The totalCount flag is a nullable bool, so omitting it is distinct from passing false.
        /// The int? id filter differs in type from the string id that the ById and delete members
        /// take.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is the only optional argument here; the id has no default and must always be
        /// supplied.
        /// </summary>
        RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the descriptor is passed: unlike put, there is no id and no ifMatch.
        /// </summary>
        void PostAcademicHonorCategoryDescriptor (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        /// <summary>
        /// The id and the descriptor are separate arguments, so nothing in this signature ties one
        /// to the other.
        /// </summary>
        void PutAcademicHonorCategoryDescriptor (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAcademicHonorCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Async counterparts keep the synchronous parameter lists and defaults; each list result
        /// is simply wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>> DeletesAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostAcademicHonorCategoryDescriptorAsync(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        System.Threading.Tasks.Task PutAcademicHonorCategoryDescriptorAsync(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The final variant is both asynchronous and wrapped, so put here yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    }
}
