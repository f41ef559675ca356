/*
 * Declares the client contract for technical-skills-assessment descriptor records. It covers
 * deleting, fetching, creating and replacing single records, listing records with filters,
 * fetching partition data, and listing tracked-change records for deletions and key changes. Each
 * of the eight operations has four forms: a blocking call that returns only the payload, a
 * blocking WithHttpInfo call that wraps it in ApiResponse, and Task-returning async versions of
 * both. The interface holds no state and requires no call order; record types come from
 * DormeRel.Sdk.Models.Descriptors and ApiResponse from DormeRel.Sdk.Client.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using System.Threading.Tasks;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means every implementation, including a test double, must supply that
    /// interface's members as well as the thirty-two declared here.
    /// </summary>
    public interface ITechnicalSkillsAssessmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null, so
        /// `DeleteTechnicalSkillsAssessmentDescriptorById("x")` compiles. The void return gives the
        /// caller nothing to inspect; use the WithHttpInfo form for that.
        /// </summary>
        void DeleteTechnicalSkillsAssessmentDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void form but returns ApiResponse&lt;object&gt;, because
        /// the operation declares no typed payload to wrap.
        /// </summary>
        ApiResponse<object> DeleteTechnicalSkillsAssessmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters default to null, so a call may set only part of the change-version
        /// range, e.g. minChangeVersion: 100 with maxChangeVersion omitted. The two versions are
        /// long, while offset and limit are int.
        /// </summary>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete> DeletesTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Two paging styles sit side by side here: offset/limit and pageToken/pageSize. All
        /// fifteen parameters default to null. Six are strings (pageToken, codeValue, description,
        /// id, _namespace, shortDescription) and two are DateTime?, so pass them by name; a
        /// positional call can silently swap description and shortDescription.
        /// </summary>
        List<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameter list must stay identical to the plain list method so the two forms can be
        /// used interchangeably.
        /// </summary>
        ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one record rather than a list. Only id is required, and ifNoneMatch and
        /// useSnapshot are optional.
        /// </summary>
        RalvoBexTechnicalSkillsAssessmentDescriptor GetTechnicalSkillsAssessmentDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the list method's filters and change-version range, but not its paging parameters
        /// or totalCount, plus an int? number. The InlineResponse200 result type is also used by
        /// the telephone-number-type interface.
        /// </summary>
        InlineResponse200 GetTechnicalSkillsAssessmentDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetTechnicalSkillsAssessmentDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameter list matches the deletes listing exactly; only the item type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange> KeyChangesTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the record, with no id or ifMatch, whereas Put below takes id as a
        /// separate argument beside the body.
        /// </summary>
        void PostTechnicalSkillsAssessmentDescriptor(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        ApiResponse<object> PostTechnicalSkillsAssessmentDescriptorWithHttpInfo(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <summary>
        /// Both id and the record are required here, and only ifMatch is optional.
        /// </summary>
        void PutTechnicalSkillsAssessmentDescriptor(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        ApiResponse<object> PutTechnicalSkillsAssessmentDescriptorWithHttpInfo(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors a sync one with the same parameters and defaults, with void
        /// becoming Task and T becoming Task&lt;T&gt;. A change to one signature needs the matching
        /// change in its counterpart.
        /// </summary>
        Task DeleteTechnicalSkillsAssessmentDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Object here and object in the sync form are the same C# type, so the sync and async
        /// WithHttpInfo results match.
        /// </summary>
        Task<ApiResponse<Object>> DeleteTechnicalSkillsAssessmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>>> DeletesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// `_namespace` carries a leading underscore because `namespace` is a reserved C# keyword;
        /// named-argument callers must write `_namespace:`.
        /// </summary>
        Task<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>>> GetTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The partitions call has the same optional number and filter set as its sync counterpart,
        /// so a filter added there belongs here too.
        /// </summary>
        Task<InlineResponse200> GetTechnicalSkillsAssessmentDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetTechnicalSkillsAssessmentDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like the sync Post, it takes only the record and returns a bare Task with no payload.
        /// </summary>
        Task PostTechnicalSkillsAssessmentDescriptorAsync(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        Task<ApiResponse<Object>> PostTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        Task PutTechnicalSkillsAssessmentDescriptorAsync(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last of the four forms of Put; all four share the required id and record and
        /// the optional ifMatch.
        /// </summary>
        Task<ApiResponse<Object>> PutTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
    }
}
