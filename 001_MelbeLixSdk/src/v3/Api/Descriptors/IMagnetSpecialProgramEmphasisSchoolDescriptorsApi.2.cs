/*
 * Declares the client contract for magnet, special program or emphasis school descriptors, with
 * the same six operations as the other descriptor interfaces here: a paged list, a ById lookup,
 * Post, Put, DeleteById and a Deletes listing. Each operation has a plain and a WithHttpInfo form,
 * and each of those has a synchronous and a Task-based version, for 24 members in all. Bodies and
 * list elements are RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor. The list filter is an
 * int? named after that descriptor.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// This interface differs from the locale one only in descriptor names and element types.
    /// However, the two share no base beyond IApiAccessor, so neither can stand in for the other
    /// where a specific interface is expected.
    /// </summary>
    public interface IMagnetSpecialProgramEmphasisSchoolDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// DeleteById returns void. Its WithHttpInfo twin returns ApiResponse&lt;object&gt; for
        /// callers that need the response wrapper even though there is no payload.
        /// </summary>
        void DeleteMagnetSpecialProgramEmphasisSchoolDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike DeleteById, the Deletes members return a list of descriptor records. They take
        /// only offset, limit and the two change-version bounds, each an int? defaulting to null.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> DeletesMagnetSpecialProgramEmphasisSchoolDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The Get list adds a bool? totalCount and the int? descriptor id filter to the four
        /// shared paging and change-version parameters, for six optional arguments in all.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        /// <summary>
        /// GetById takes an optional ifNoneMatch string, whereas Put and DeleteById take an
        /// optional ifMatch; both default to null.
        /// </summary>
        RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor GetMagnetSpecialProgramEmphasisSchoolDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the descriptor body with no id. Put below takes the id string first and
        /// then the body.
        /// </summary>
        void PostMagnetSpecialProgramEmphasisSchoolDescriptor(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        ApiResponse<Object> PostMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        void PutMagnetSpecialProgramEmphasisSchoolDescriptor(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async section repeats the synchronous signatures with Task or Task&lt;T&gt; results
        /// and the same parameter lists and defaults.
        /// </summary>
        Task DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        Task<ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        Task<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostMagnetSpecialProgramEmphasisSchoolDescriptorAsync(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        Task<ApiResponse<Object>> PostMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        Task PutMagnetSpecialProgramEmphasisSchoolDescriptorAsync(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
