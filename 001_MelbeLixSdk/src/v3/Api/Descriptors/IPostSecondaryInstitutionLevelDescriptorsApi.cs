/*
 * Declares the operations for the post-secondary institution level descriptor resource, using
 * RalvoBexPostSecondaryInstitutionLevelDescriptor for every payload. Six operations are covered:
 * delete by string id, listing deleted entries, a paged and filterable list, read by string id,
 * create and replace. Each operation has four forms that share one parameter list: plain
 * synchronous, synchronous WithHttpInfo returning an ApiResponse wrapper, Async returning Task,
 * and AsyncWithHttpInfo returning Task of the wrapper. The synchronous block is declared first and
 * the asynchronous block follows in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementing class also has to provide that
    /// interface's members.
    /// </summary>
    public interface IPostSecondaryInstitutionLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// This delete returns nothing. A caller that needs the response wrapper uses the
        /// WithHttpInfo form, which returns ApiResponse of Object, and may omit ifMatch, which
        /// defaults to null.
        /// </summary>
        void DeletePostSecondaryInstitutionLevelDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// This returns a list of RalvoBexPostSecondaryInstitutionLevelDescriptor while accepting
        /// only offset, limit and the change-version bounds. It does not take the totalCount flag
        /// or id filter of the read list.
        /// </summary>
        List<RalvoBexPostSecondaryInstitutionLevelDescriptor> DeletesPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Every filter here is nullable with a null default, so a bare call is valid. Note that
        /// this id filter is an int?, not the string id of the single-item members.
        /// </summary>
        List<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null);

        ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null);

        /// <summary>
        /// Only the single-item read takes ifNoneMatch. Delete and replace take ifMatch, and create
        /// takes no such string at all.
        /// </summary>
        RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById (string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        /// <summary>
        /// The body is the sole argument to create. The WithHttpInfo twin returns ApiResponse of
        /// Object because there is no typed result.
        /// </summary>
        void PostPostSecondaryInstitutionLevelDescriptor (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        ApiResponse<Object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <summary>
        /// Replace takes the string id first, the body second and the optional ifMatch last. All
        /// four replace forms keep that order.
        /// </summary>
        void PutPostSecondaryInstitutionLevelDescriptor (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        ApiResponse<Object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// From here on, each member is the Task-returning counterpart of the synchronous member
        /// declared at the same position above.
        /// </summary>
        Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// This is the asynchronous paged list, with the same six nullable filters, all defaulting
        /// to null, as its synchronous twin.
        /// </summary>
        Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null);

        Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null);

        Task<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

        Task PostPostSecondaryInstitutionLevelDescriptorAsync (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        Task<ApiResponse<Object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <summary>
        /// This is the asynchronous replace. It returns a bare Task, while its AsyncWithHttpInfo
        /// twin below returns Task of ApiResponse of Object.
        /// </summary>
        Task PutPostSecondaryInstitutionLevelDescriptorAsync (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
    }
}
