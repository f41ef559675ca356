/*
 * Declares the client contract for medium of instruction descriptors, with list, ById, Post, Put,
 * DeleteById and Deletes operations typed on RalvoBexMediumOfInstructionDescriptor. Each operation
 * appears as a plain call and as a WithHttpInfo call returning ApiResponse<T>, both in synchronous
 * and Task-returning versions. Callers choose the plain form when only the payload matters, and
 * the WithHttpInfo form when they want the wrapper.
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
    /// Like its siblings, this extends IApiAccessor and adds 24 members: 12 synchronous and 12
    /// asynchronous.
    /// </summary>
    public interface IMediumOfInstructionDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteMediumOfInstructionDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes list has four optional int? parameters and no totalCount or id filter,
        /// unlike the Get list below.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> DeletesMediumOfInstructionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> DeletesMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six filter and paging arguments are nullable with null defaults, so a call with no
        /// arguments is valid. The id filter is an int?, while the ById methods take a string id.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        /// <summary>
        /// The optional ifNoneMatch string defaults to null, so a lookup can be made with the id
        /// alone.
        /// </summary>
        RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostMediumOfInstructionDescriptor(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        ApiResponse<Object> PostMediumOfInstructionDescriptorWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Put's id comes before the body, and ifMatch is last so it can be left out.
        /// </summary>
        void PutMediumOfInstructionDescriptor(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMediumOfInstructionDescriptorWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous delete returns a plain Task when only completion matters. The
        /// WithHttpInfo version returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task DeleteMediumOfInstructionDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexMediumOfInstructionDescriptor>> DeletesMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostMediumOfInstructionDescriptorAsync(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        Task<ApiResponse<Object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        Task PutMediumOfInstructionDescriptorAsync(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
