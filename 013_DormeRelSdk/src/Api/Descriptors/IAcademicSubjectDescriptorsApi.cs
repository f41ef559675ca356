/*
 * Declares the client contract for a second descriptor resource. It has exactly the operation set,
 * parameter names, defaults and four-shape pattern of the honor category interface, and only the
 * model and tracked-change types differ. The plain calls return a model or nothing, WithHttpInfo
 * calls wrap results in ApiResponse, and the Async forms return Task of either. Extending
 * IApiAccessor adds that interface's requirements to every implementation.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// The interface has 32 members in two blocks of 16, synchronous first and then their Async
    /// counterparts in the same order.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null, so a caller that omits it passes no value
        /// for it.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The result is ApiResponse&lt;Object&gt; because the delete carries no typed body to
        /// return.
        /// </summary>
        ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-delete models for subject descriptors, paged by offset and limit. The
        /// change-version bounds are long? so values past int range are accepted.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete> DeletesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Every parameter of this list call defaults to null. The parameters include both
        /// offset/limit and pageToken/pageSize paging, totalCount, filters named after descriptor
        /// fields (with _namespace escaping the C# keyword) and useSnapshot. Named arguments avoid
        /// silent mix-ups between adjacent strings or between the two DateTime? filters.
        /// </summary>
        List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads a single model by the required id, with optional ifNoneMatch and useSnapshot.
        /// </summary>
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Replaces paging with a single optional number. It keeps the list call's version bounds
        /// and filters but drops totalCount, and returns InlineResponse200.
        /// </summary>
        InlineResponse200 GetAcademicSubjectDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the tracked-deletes parameter list exactly and returns key-change models for
        /// subject descriptors instead.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> KeyChangesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes just the model, with no id or ifMatch.
        /// </summary>
        void PostAcademicSubjectDescriptor(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        /// <summary>
        /// Replace requires both the id and the model, and ifMatch is optional.
        /// </summary>
        void PutAcademicSubjectDescriptor(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block starts here and mirrors each synchronous member above with
        /// identical parameters.
        /// </summary>
        Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Same fifteen optional parameters as the synchronous list call, returned through Task.
        /// </summary>
        Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetAcademicSubjectDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous key-change feed takes the same offset, limit and version-window
        /// parameters as the asynchronous delete feed.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>> KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        Task<ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        /// <summary>
        /// The asynchronous replace keeps id and model required and ifMatch optional, matching its
        /// synchronous form.
        /// </summary>
        Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    }
}
