/*
 * Declares the operations for the post-secondary event category descriptor resource, typed
 * throughout as RalvoBexPostSecondaryEventCategoryDescriptor. The six operations are delete by
 * string id, list deleted entries, paged and filtered listing, read by string id, create and
 * replace. Each has four forms with one shared parameter list: a synchronous call, a synchronous
 * WithHttpInfo call returning ApiResponse, and the two Task-returning asynchronous versions of
 * those. The synchronous set is declared first, and the asynchronous set repeats it in the same
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementer must also satisfy IApiAccessor, on top of the twenty-four members listed
    /// here.
    /// </summary>
    public interface IPostSecondaryEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// This delete is void. Its WithHttpInfo twin returns ApiResponse of Object, and ifMatch
        /// may be left at its null default.
        /// </summary>
        void DeletePostSecondaryEventCategoryDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// This list-returning delete accepts paging and a change-version window only. It leaves
        /// out the totalCount flag and the numeric id filter of the read list.
        /// </summary>
        List<RalvoBexPostSecondaryEventCategoryDescriptor> DeletesPostSecondaryEventCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Six nullable filters all default to null. The id filter is an int?, unlike the string id
        /// that the single-item members take.
        /// </summary>
        List<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null);

        ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null);

        /// <summary>
        /// The single-item read takes ifNoneMatch, while the delete and replace members take
        /// ifMatch.
        /// </summary>
        RalvoBexPostSecondaryEventCategoryDescriptor GetPostSecondaryEventCategoryDescriptorsById (string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes just the body and no id. Replace below takes a string id as well as the
        /// body.
        /// </summary>
        void PostPostSecondaryEventCategoryDescriptor (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        ApiResponse<Object> PostPostSecondaryEventCategoryDescriptorWithHttpInfo (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        /// <summary>
        /// The replace members take the string id, then the body, then the optional ifMatch, in
        /// that order.
        /// </summary>
        void PutPostSecondaryEventCategoryDescriptor (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);

        ApiResponse<Object> PutPostSecondaryEventCategoryDescriptorWithHttpInfo (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous section begins here. Void operations become Task, and typed ones become
        /// Task of the same type.
        /// </summary>
        Task DeletePostSecondaryEventCategoryDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>> DeletesPostSecondaryEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null);

        Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null);

        /// <summary>
        /// This is the asynchronous form of the single-item read, with the same string id and
        /// optional ifNoneMatch.
        /// </summary>
        Task<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

        Task PostPostSecondaryEventCategoryDescriptorAsync (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        Task<ApiResponse<Object>> PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        Task PutPostSecondaryEventCategoryDescriptorAsync (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
    }
}
