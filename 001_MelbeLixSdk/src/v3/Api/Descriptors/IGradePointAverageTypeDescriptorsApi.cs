/*
 * Declares the client contract for grade point average type descriptors as six operations in four
 * forms each: synchronous or Task-returning, and bare payload or ApiResponse wrapper. The listing
 * methods take nullable paging and change-version arguments that all default to null. Fetch,
 * delete and update address one record by string id. Create takes only the model. A caller needing
 * status details picks a WithHttpInfo form, since the void and list-returning forms expose only
 * the payload.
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
    /// Extends IApiAccessor, so an object typed as this interface can be used wherever that
    /// interface is expected.
    /// </summary>
    public interface IGradePointAverageTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void; DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo is the form that
        /// hands back an ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteGradePointAverageTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexGradePointAverageTypeDescriptor&gt; even though its name begins
        /// with Deletes. All four int? arguments default to null.
        /// </summary>
        List<RalvoBexGradePointAverageTypeDescriptor> DeletesGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>> DeletesGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The sixth argument, gradePointAverageTypeDescriptorId, is an int? filter, distinct from
        /// the string id used by GetGradePointAverageTypeDescriptorsById. Calling with no arguments
        /// leaves all six null.
        /// </summary>
        List<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null);
        ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null);
        /// <summary>
        /// The optional ifNoneMatch is the only extra input beyond id.
        /// </summary>
        RalvoBexGradePointAverageTypeDescriptor GetGradePointAverageTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns nothing; use the WithHttpInfo twin to receive an ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostGradePointAverageTypeDescriptor (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        ApiResponse<Object> PostGradePointAverageTypeDescriptorWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        /// <summary>
        /// Takes id, model and an optional ifMatch, in that order; swapping the first two would not
        /// compile because their types differ.
        /// </summary>
        void PutGradePointAverageTypeDescriptor (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradePointAverageTypeDescriptorWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Each async member repeats the synchronous signature, and its result is available only
        /// after the returned Task completes.
        /// </summary>
        Task DeleteGradePointAverageTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexGradePointAverageTypeDescriptor>> DeletesGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>>> DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same six optional arguments as the synchronous listing, with the list delivered through
        /// Task&lt;List&lt;...&gt;&gt;.
        /// </summary>
        Task<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>>> GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null);
        Task<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        /// <summary>
        /// Wraps the single descriptor in ApiResponse inside the Task, so two levels must be
        /// unwrapped to reach the model.
        /// </summary>
        Task<ApiResponse<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostGradePointAverageTypeDescriptorAsync (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        Task<ApiResponse<Object>> PostGradePointAverageTypeDescriptorAsyncWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        /// <summary>
        /// Async update; the Task carries no value, like the void synchronous form.
        /// </summary>
        Task PutGradePointAverageTypeDescriptorAsync (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradePointAverageTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
    }
}
