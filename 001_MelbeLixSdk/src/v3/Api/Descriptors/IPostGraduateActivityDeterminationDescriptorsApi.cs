/*
 * Declares the same six-operation, four-form contract as its sibling descriptor interfaces, with
 * SelsaFenDeterminationDescriptor as the payload in every list, single-item and body position. The
 * operations are delete by string id, list deleted entries, paged and filtered list, read by
 * string id, create from a body and replace by id. Each one has a plain synchronous form and a
 * WithHttpInfo form that wraps the result in ApiResponse. Each also has Async and
 * AsyncWithHttpInfo forms returning Task. The asynchronous forms follow the synchronous block in
 * identical order and with identical parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations also owe that interface's members in addition to
    /// the twenty-four declared here.
    /// </summary>
    public interface IPostGraduateActivityDeterminationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The optional ifMatch string defaults to null, so the id is the only argument a caller
        /// must pass. The wrapper form below returns ApiResponse of Object since there is no typed
        /// payload.
        /// </summary>
        void DeletePostGraduateActivityDeterminationDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeletePostGraduateActivityDeterminationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// This returns SelsaFenDeterminationDescriptor items in a list, yet accepts only offset,
        /// limit and the min and max change versions. It has no totalCount or id filter.
        /// </summary>
        List<SelsaFenDeterminationDescriptor> DeletesPostGraduateActivityDeterminationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<SelsaFenDeterminationDescriptor>> DeletesPostGraduateActivityDeterminationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The int? id filter here differs in type from the string id used by the by-id members.
        /// Every argument is optional, so filters can be combined or left out freely.
        /// </summary>
        List<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null);

        ApiResponse<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null);

        /// <summary>
        /// This is the only member that takes ifNoneMatch. Delete and replace take ifMatch instead,
        /// and create takes neither.
        /// </summary>
        SelsaFenDeterminationDescriptor GetPostGraduateActivityDeterminationDescriptorsById (string id, string ifNoneMatch = null);

        ApiResponse<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        /// <summary>
        /// Create has no id parameter, since the body object is the only input. Its WithHttpInfo
        /// twin returns ApiResponse of Object.
        /// </summary>
        void PostPostGraduateActivityDeterminationDescriptor (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);

        ApiResponse<Object> PostPostGraduateActivityDeterminationDescriptorWithHttpInfo (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);

        /// <summary>
        /// Argument order is id, then body, then the optional ifMatch. The async and wrapper forms
        /// keep this order.
        /// </summary>
        void PutPostGraduateActivityDeterminationDescriptor (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);

        ApiResponse<Object> PutPostGraduateActivityDeterminationDescriptorWithHttpInfo (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);

        /// <summary>
        /// From here each member is the Task-returning twin of the synchronous member at the same
        /// position above.
        /// </summary>
        Task DeletePostGraduateActivityDeterminationDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<SelsaFenDeterminationDescriptor>> DeletesPostGraduateActivityDeterminationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<SelsaFenDeterminationDescriptor>>> DeletesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null);

        Task<ApiResponse<List<SelsaFenDeterminationDescriptor>>> GetPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null);

        /// <summary>
        /// Returns Task of a single SelsaFenDeterminationDescriptor, matching the synchronous by-id
        /// read, and keeps the optional ifNoneMatch.
        /// </summary>
        Task<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

        Task PostPostGraduateActivityDeterminationDescriptorAsync (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);

        Task<ApiResponse<Object>> PostPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);

        Task PutPostGraduateActivityDeterminationDescriptorAsync (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);
    }
}
