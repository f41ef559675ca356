/*
 * Declares the client contract for one descriptor resource: eight operations (delete by id, list
 * deletions, list, get by id, partitions, list key changes, create, update), each offered in four
 * forms. The plain sync form returns the model or nothing, and the WithHttpInfo form wraps that
 * same result in ApiResponse. The Async form and the AsyncWithHttpInfo form return those results
 * inside a Task. The four forms of an operation share one parameter list, so a change to one
 * signature should be mirrored in the other three. Every optional parameter defaults to null, so
 * callers can pass by name only the filters they need.
 */
using System;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any implementing class must also supply that interface's members
    /// alongside the thirty-two methods declared here.
    /// </summary>
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string and returns nothing; a caller that
        /// needs the response details uses the WithHttpInfo variant below instead.
        /// </summary>
        void DeleteDisciplineIncidentParticipationCodeDescriptorById(string id, string ifMatch = default);

        /// <summary>
        /// Takes the same inputs as the delete above, but the void result becomes
        /// ApiResponse&lt;object&gt;, so a wrapper is still returned even though there is no body
        /// model.
        /// </summary>
        ApiResponse<object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Returns tracked-change delete entries rather than descriptors. offset and limit page the
        /// list, and minChangeVersion and maxChangeVersion are long bounds on change version; for
        /// example, passing 100 and 200 restricts the request to that pair of bounds. Each
        /// parameter is nullable and defaults to null.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete> DeletesDisciplineIncidentParticipationCodeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The list query has the widest parameter set. It accepts two sets of paging inputs,
        /// offset/limit and pageToken/pageSize, then the change-version bounds and totalCount.
        /// After those comes one filter per descriptor field: codeValue, description, the two
        /// effective dates, id, _namespace and shortDescription. _namespace has a leading
        /// underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Fetches one descriptor by id and returns the model directly; ifNoneMatch and useSnapshot
        /// are optional and default to null.
        /// </summary>
        RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes number plus the same field filters as the list query, but no offset, limit or page
        /// inputs. It returns InlineResponse200 rather than a descriptor model, and the sibling
        /// descriptor interface returns the same type.
        /// </summary>
        InlineResponse200 GetDisciplineIncidentParticipationCodeDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        ApiResponse<InlineResponse200> GetDisciplineIncidentParticipationCodeDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes the same parameters as the Deletes method but returns key-change entries, so
        /// callers can reuse one set of paging and version-range values for both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange> KeyChangesDisciplineIncidentParticipationCodeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Create takes only the model and no id argument, while the update below takes the id
        /// separately from the model.
        /// </summary>
        void PostDisciplineIncidentParticipationCodeDescriptor(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        ApiResponse<object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        /// <summary>
        /// Update needs both the id and the full model, plus an optional ifMatch; this form returns
        /// nothing.
        /// </summary>
        void PutDisciplineIncidentParticipationCodeDescriptor(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = default);

        ApiResponse<object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = default);

        /// <summary>
        /// The asynchronous half starts here and repeats the eight operations in the same order. A
        /// void sync method becomes Task here, and a value-returning one becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = default);

        /// <summary>
        /// Each AsyncWithHttpInfo method returns Task&lt;ApiResponse&lt;T&gt;&gt;, so awaiting it
        /// yields the same wrapper that the sync WithHttpInfo form returns directly.
        /// </summary>
        Task<ApiResponse<object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The parameter order matches the sync list query exactly. With fifteen optional
        /// parameters, naming the arguments keeps a value from landing in the wrong slot, for
        /// example a pageSize read as a limit.
        /// </summary>
        Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Async partitions request; awaiting it yields the InlineResponse200 result.
        /// </summary>
        Task<InlineResponse200> GetDisciplineIncidentParticipationCodeDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<ApiResponse<InlineResponse200>> GetDisciplineIncidentParticipationCodeDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task PostDisciplineIncidentParticipationCodeDescriptorAsync(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        Task<ApiResponse<object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        /// <summary>
        /// Async update; the Task completes with no value, so use the WithHttpInfo variant below to
        /// inspect the response.
        /// </summary>
        Task PutDisciplineIncidentParticipationCodeDescriptorAsync(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = default);

        Task<ApiResponse<object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = default);
    }
}
