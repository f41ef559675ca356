/*
 * Declares the client contract for one descriptor resource: delete by id, list records, read one
 * by id, request partitions, list tracked deletes and key changes, create and replace. Each
 * operation comes in four shapes that share one parameter list. The plain synchronous call returns
 * the model or nothing, and its WithHttpInfo twin returns the same payload wrapped in ApiResponse.
 * The two Async forms return Task or Task of those results. Extending IApiAccessor means every
 * implementation must also satisfy that interface's members.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementations must supply all 32 members: 16 synchronous declarations and 16 Async ones
    /// that match them one for one.
    /// </summary>
    public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. The void return gives the caller
        /// nothing back, so code that needs the response itself must call the WithHttpInfo form.
        /// </summary>
        void DeleteAcademicHonorCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The type argument is Object because the delete has no typed payload, so the ApiResponse
        /// wrapper is the only useful result.
        /// </summary>
        ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging is by offset and limit only. minChangeVersion and maxChangeVersion are long?, so
        /// change-version bounds above the int range fit. Each element is a tracked-delete model
        /// for this descriptor type.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the widest signature here, with fifteen optional parameters covering two paging
        /// schemes (offset/limit and pageToken/pageSize), change-version bounds, totalCount, field
        /// filters and useSnapshot. The filter is named _namespace because namespace is a C#
        /// keyword. Since everything defaults to null and several neighbours share a type, pass
        /// named arguments: swapping codeValue and description positionally still compiles.
        /// </summary>
        List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// id is required, while ifNoneMatch and useSnapshot are optional. The call returns one
        /// model rather than a list.
        /// </summary>
        RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number in place of any paging parameter, plus the list call's change-version
        /// bounds, field filters and useSnapshot, with no totalCount. Returns InlineResponse200
        /// rather than descriptor models.
        /// </summary>
        InlineResponse200 GetAcademicHonorCategoryDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetAcademicHonorCategoryDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses exactly the parameter list of the tracked-deletes call, so the same offset, limit
        /// and change-version window can be used to page both change feeds.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the model, with no separate id and no ifMatch, and returns nothing.
        /// </summary>
        void PostAcademicHonorCategoryDescriptor(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        /// <summary>
        /// Both id and the model are required as separate arguments, and ifMatch is optional as on
        /// delete.
        /// </summary>
        void PutAcademicHonorCategoryDescriptor(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each member is the Async counterpart of the synchronous member above it, with
        /// the same parameters and defaults, Task in place of void and Task&lt;T&gt; around each
        /// typed result.
        /// </summary>
        Task DeleteAcademicHonorCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async comes before WithHttpInfo in these names, so a search for names ending in Async
        /// misses every wrapper-returning asynchronous member.
        /// </summary>
        Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its synchronous counterpart, every one of the fifteen parameters is optional.
        /// </summary>
        Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns Task&lt;InlineResponse200&gt;, not a descriptor list, matching the synchronous
        /// partitions call.
        /// </summary>
        Task<InlineResponse200> GetAcademicHonorCategoryDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetAcademicHonorCategoryDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the model in its asynchronous forms too.
        /// </summary>
        Task PostAcademicHonorCategoryDescriptorAsync(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        Task PutAcademicHonorCategoryDescriptorAsync(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Put's asynchronous wrapper form is the last member, and it completes the four shapes of
        /// the replace operation.
        /// </summary>
        Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    }
}
