/*
 * Declares the client contract for RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor records,
 * with seven operations each exposed four ways: plain, WithHttpInfo returning ApiResponse<T>,
 * Async, and AsyncWithHttpInfo. Reads come as a filtered list, a single record by string id, and
 * two TrackedChanges feeds for deletions and key changes that share one parameter list. Writes are
 * create, replace by id and delete by id. Member names spell the prefix as IDEA, while the
 * interface and model names use Idea, so callers and implementers must match each spelling exactly
 * as written.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// An implementing class must meet IApiAccessor's members together with the 28 declared here.
    /// </summary>
    public interface IIdeaPartDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one record by its string id; the void result gives no response object, unlike
        /// DeleteIDEAPartDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteIDEAPartDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIDEAPartDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete
        /// entries. The paging arguments are int? and the change-version bounds long?, all
        /// defaulting to null.
        /// </summary>
        List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete> DeletesIDEAPartDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete>> DeletesIDEAPartDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The ideaPartDescriptorId filter is an int?, unlike the string id used by the
        /// single-record methods, and it sits before snapshotIdentifier. A positional call that
        /// sets snapshotIdentifier must therefore supply all seven arguments.
        /// </summary>
        List<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor> GetIDEAPartDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? ideaPartDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor>> GetIDEAPartDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? ideaPartDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Accepts ifNoneMatch, where the delete and replace calls accept ifMatch; each defaults to
        /// null.
        /// </summary>
        RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor GetIDEAPartDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor> GetIDEAPartDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six optional parameters in the same order as DeletesIDEAPartDescriptors;
        /// only the element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange> KeyChangesIDEAPartDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange>> KeyChangesIDEAPartDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, without an id or ifMatch.
        /// </summary>
        void PostIDEAPartDescriptor(RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor);
        ApiResponse<object> PostIDEAPartDescriptorWithHttpInfo(RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor);
        /// <summary>
        /// Replace takes the id and model as separate arguments, with ifMatch optional at the end.
        /// </summary>
        void PutIDEAPartDescriptor(string id, RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);
        ApiResponse<object> PutIDEAPartDescriptorWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half matches the synchronous half member for member in parameters and
        /// defaults, wrapping void results in Task and other results in Task&lt;T&gt;.
        /// </summary>
        Task DeleteIDEAPartDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteIDEAPartDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete>> DeletesIDEAPartDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete>>> DeletesIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the ideaPartDescriptorId filter in the same sixth position as the synchronous list
        /// method.
        /// </summary>
        Task<List<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor>> GetIDEAPartDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? ideaPartDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor>>> GetIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? ideaPartDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor> GetIDEAPartDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor>> GetIDEAPartDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its synchronous twin, this takes no descriptor-id filter.
        /// </summary>
        Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange>> KeyChangesIDEAPartDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange>>> KeyChangesIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task PostIDEAPartDescriptorAsync(RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor);
        Task<ApiResponse<object>> PostIDEAPartDescriptorAsyncWithHttpInfo(RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor);
        Task PutIDEAPartDescriptorAsync(string id, RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutIDEAPartDescriptorAsyncWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);
    }
}
