/*
 * Declares the client contract for graduation plan type descriptor resources as eight operations,
 * each in four shapes. The operations cover removal by id, deletion and key change feeds, filtered
 * listing, single lookup, partition queries, creation and replacement. Every plain method has a
 * WithHttpInfo twin returning ApiResponse around the same payload, and both gain Task-returning
 * async forms. Optional inputs are nullable with null defaults, so only the id or descriptor body
 * is ever required. The type extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Contains 16 synchronous and 16 asynchronous members, paired one to one. A new operation
    /// needs its plain, WithHttpInfo and both async signatures to keep that pairing.
    /// </summary>
    public interface IGraduationPlanTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is the only required input; ifMatch is optional and null by default. No payload
        /// is returned, and the twin reports ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteGraduationPlanTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGraduationPlanTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletion entries, filtered only by paging and the long? change version
        /// bounds. totalCount and useSnapshot are the remaining optional flags, and there are no
        /// descriptor field filters.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete> DeletesGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers both offset/limit and pageToken/pageSize on one call, alongside change version
        /// bounds and filters on code value, descriptions, effective dates, id and _namespace. With
        /// named arguments a caller can pass, for example, only pageSize: 50 and leave the other
        /// fourteen parameters null. The underscore in _namespace is there because namespace is
        /// reserved in C#.
        /// </summary>
        List<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Looks up one descriptor by its required id, with ifNoneMatch and useSnapshot optional.
        /// The plain form returns the descriptor itself.
        /// </summary>
        RalvoBexGraduationPlanTypeDescriptor GetGraduationPlanTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the list call's filters and change version bounds but drops all paging and
        /// totalCount, adding an int? number instead. The result is InlineResponse200, not a
        /// descriptor list.
        /// </summary>
        InlineResponse200 GetGraduationPlanTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetGraduationPlanTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Key change entries use the same six-parameter list as the deletion feed above.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange> KeyChangesGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes just the descriptor body. Replacement, on the next pair, takes the id
        /// first, then the body, then an optional ifMatch.
        /// </summary>
        void PostGraduationPlanTypeDescriptor (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        ApiResponse<Object> PostGraduationPlanTypeDescriptorWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        void PutGraduationPlanTypeDescriptor (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGraduationPlanTypeDescriptorWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Async members keep the synchronous parameter lists and defaults unchanged. void maps to
        /// Task and each other return type T maps to Task&lt;T&gt;, with Async inserted ahead of
        /// any WithHttpInfo suffix.
        /// </summary>
        Task DeleteGraduationPlanTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGraduationPlanTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>>> DeletesGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the list call's fifteen optional parameters, so a synchronous call converts to
        /// this form by adding Async and an await.
        /// </summary>
        Task<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>>> GetGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetGraduationPlanTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetGraduationPlanTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>>> KeyChangesGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting Post or Put async yields no value. The AsyncWithHttpInfo versions return
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; when the caller needs the wrapper.
        /// </summary>
        Task PostGraduationPlanTypeDescriptorAsync (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        Task<ApiResponse<Object>> PostGraduationPlanTypeDescriptorAsyncWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        Task PutGraduationPlanTypeDescriptorAsync (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGraduationPlanTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
    }
}
