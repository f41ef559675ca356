/*
 * Declares the client contract for grade type descriptors in the same twenty-four-member shape:
 * delete, Deletes listing, filtered listing, fetch, create and update. Each comes synchronous and
 * asynchronous, and bare or ApiResponse-wrapped.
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
    /// Any change to a signature here must be matched in every implementing class.
    /// </summary>
    public interface IGradeTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so DeleteGradeTypeDescriptorById(id) is a complete call.
        /// </summary>
        void DeleteGradeTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradeTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns the descriptor type in a list despite the Deletes name; paging and
        /// change-version bounds are all optional int? values.
        /// </summary>
        List<RalvoBexGradeTypeDescriptor> DeletesGradeTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradeTypeDescriptor>> DeletesGradeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds a bool? totalCount and an int? gradeTypeDescriptorId to the Deletes arguments. For
        /// example, GetGradeTypeDescriptors(limit: 25) leaves the other five arguments null.
        /// </summary>
        List<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null);
        ApiResponse<List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null);
        /// <summary>
        /// Identifies the record by string, unlike the int? list filter; ifNoneMatch is optional.
        /// </summary>
        RalvoBexGradeTypeDescriptor GetGradeTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// The model is the sole argument, and nothing is returned.
        /// </summary>
        void PostGradeTypeDescriptor (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        ApiResponse<Object> PostGradeTypeDescriptorWithHttpInfo (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        /// <summary>
        /// Three arguments: the string id, the model, and an optional ifMatch.
        /// </summary>
        void PutGradeTypeDescriptor (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradeTypeDescriptorWithHttpInfo (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members start here, one per synchronous member, with unchanged parameters.
        /// </summary>
        Task DeleteGradeTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradeTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexGradeTypeDescriptor>> DeletesGradeTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexGradeTypeDescriptor>>> DeletesGradeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Returns the list through a Task; the arguments match GetGradeTypeDescriptors exactly.
        /// </summary>
        Task<List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexGradeTypeDescriptor>>> GetGradeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null);
        Task<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostGradeTypeDescriptorAsync (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        Task<ApiResponse<Object>> PostGradeTypeDescriptorAsyncWithHttpInfo (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        /// <summary>
        /// Async update with the same id, model and optional ifMatch; it completes with no value.
        /// </summary>
        Task PutGradeTypeDescriptorAsync (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradeTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
    }
}
