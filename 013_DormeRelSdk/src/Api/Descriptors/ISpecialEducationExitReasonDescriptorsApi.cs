/*
 * Defines the operations a client offers for RalvoBexSpecialEducationExitReasonDescriptor
 * resources, mirroring the source system descriptor contract member for member with only the type
 * and name stem changed. The groups are single-record delete, get and replace keyed by a string
 * id; create from a body alone; a filtered list query; a partition query; and two change feeds
 * returning TrackedChanges lists. Each call has a payload-only variant and a WithHttpInfo variant
 * wrapped in ApiResponse, and each is offered synchronously and again under the asynchronous
 * region. Callers may invoke members in any order, since the interface keeps no shared state.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor and declares 32 members, so an implementing class must provide all of
    /// them.
    /// </summary>
    public interface ISpecialEducationExitReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is mandatory; ifMatch is an optional trailing string that defaults to null.
        /// </summary>
        void DeleteSpecialEducationExitReasonDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationExitReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The first change feed returns
        /// TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete entries. Its six
        /// nullable parameters cover offset/limit paging, a minChangeVersion to maxChangeVersion
        /// range, a totalCount flag and useSnapshot. It has no codeValue or other field filters.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete> DeletesSpecialEducationExitReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>> DeletesSpecialEducationExitReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This list query carries both paging schemes (offset/limit and pageToken/pageSize) and
        /// the descriptor field filters. The DateTime? effectiveBeginDate and effectiveEndDate stay
        /// null unless the caller sets them.
        /// </summary>
        List<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one descriptor rather than a list; ifNoneMatch is the optional conditional
        /// argument here, in place of the ifMatch used by delete and replace.
        /// </summary>
        RalvoBexSpecialEducationExitReasonDescriptor GetSpecialEducationExitReasonDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions accept the list filters and change-version range but no offset, limit or
        /// token, using an int? number instead. The result type is InlineResponse200.
        /// </summary>
        InlineResponse200 GetSpecialEducationExitReasonDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSpecialEducationExitReasonDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The key-change feed mirrors the deletion feed's parameters exactly but yields KeyChange
        /// entries, so both feeds can be paged with the same arguments.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange> KeyChangesSpecialEducationExitReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>> KeyChangesSpecialEducationExitReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation supplies no id, whereas replacement below identifies its target by id alongside
        /// the body.
        /// </summary>
        void PostSpecialEducationExitReasonDescriptor(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        ApiResponse<object> PostSpecialEducationExitReasonDescriptorWithHttpInfo(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        /// <summary>
        /// Replacement needs both id and body; ifMatch is optional and placed last so existing
        /// two-argument calls stay valid.
        /// </summary>
        void PutSpecialEducationExitReasonDescriptor(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationExitReasonDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// From here each synchronous member is repeated, keeping its parameter list. Void members
        /// become Task, and value members become Task&lt;T&gt; over the same type, with Async
        /// placed before WithHttpInfo in the names.
        /// </summary>
        Task DeleteSpecialEducationExitReasonDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSpecialEducationExitReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Asynchronous deletion feed; the six nullable arguments behave as in the synchronous
        /// version.
        /// </summary>
        Task<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>> DeletesSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>>> DeletesSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fifteen optional parameters in the same order as
        /// GetSpecialEducationExitReasonDescriptors, so a named or positional call converts by
        /// changing the method name and awaiting.
        /// </summary>
        Task<List<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationExitReasonDescriptor>>> GetSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting yields the single descriptor, or ApiResponse around it in the WithHttpInfo
        /// twin.
        /// </summary>
        Task<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting the partition query yields InlineResponse200, and its filters match the
        /// synchronous form.
        /// </summary>
        Task<InlineResponse200> GetSpecialEducationExitReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSpecialEducationExitReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Asynchronous key-change feed with the deletion feed's parameter set.
        /// </summary>
        Task<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>> KeyChangesSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>>> KeyChangesSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create completes as a bare Task; only the WithHttpInfo variant yields a result object.
        /// </summary>
        Task PostSpecialEducationExitReasonDescriptorAsync(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        Task<ApiResponse<object>> PostSpecialEducationExitReasonDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        /// <summary>
        /// Asynchronous replacement keeps the id, body, optional ifMatch order of the synchronous
        /// method.
        /// </summary>
        Task PutSpecialEducationExitReasonDescriptorAsync(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSpecialEducationExitReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
