/*
 * Declares the client contract for a second resource collection, with the same eight operations as
 * the dimension interface: single delete, tracked-change delete query, filtered list, single
 * fetch, partition query, key-change query, create and replace. Each operation appears as a plain
 * call, a WithHttpInfo call returning ApiResponse, and async Task versions of both, with sync
 * members first and async members after them in the same order. The two query-heavy operations,
 * list and partitions, accept the same thirteen field filters in the same order, while the two
 * tracked-change queries accept only paging, a change-version window and two flags. Only id and
 * the body object are ever required.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Resources;
    
    /// <summary>
    /// Extends IApiAccessor like its sibling, so any implementation also carries those members;
    /// adding a member here breaks every existing implementer and test double.
    /// </summary>
    public interface IProgramEvaluationElementsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch defaults to null; the WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; instead of void with the same arguments.
        /// </summary>
        void DeleteProgramEvaluationElementById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramEvaluationElementByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts offset and limit but neither pageToken nor pageSize, and takes no field filters;
        /// the list elements are TrackedChangesRalvoBexProgramEvaluationElementDelete.
        /// </summary>
        List<TrackedChangesRalvoBexProgramEvaluationElementDelete> DeletesProgramEvaluationElements(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationElementDelete>> DeletesProgramEvaluationElementsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Twenty-one optional arguments: seven paging and change-tracking controls, then thirteen
        /// field filters, then useSnapshot last. The filters differ in type:
        /// programEducationOrganizationId is long?, the two numeric ratings are double?,
        /// elementSortOrder is int?, and the other ten are strings. With this many adjacent string
        /// filters a positional caller who miscounts gets no compile error, so named arguments are
        /// the reliable way to call it. Defaults declared here apply to every call through the
        /// interface type.
        /// </summary>
        List<RalvoBexProgramEvaluationElement> GetProgramEvaluationElements(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same twenty-one arguments in the same order as the plain list call; only the return type
        /// is wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexProgramEvaluationElement>> GetProgramEvaluationElementsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// As with the dimension interface, the single fetch takes ifNoneMatch while delete and
        /// replace take ifMatch.
        /// </summary>
        RalvoBexProgramEvaluationElement GetProgramEvaluationElementsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexProgramEvaluationElement> GetProgramEvaluationElementsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Seventeen optional arguments: number and the change-version window come first, then the
        /// same thirteen field filters in the same order as the list query, then useSnapshot. It
        /// drops offset, limit, pageToken, pageSize and totalCount, and it returns the same
        /// InlineResponse200 type as the dimension partition query.
        /// </summary>
        InlineResponse200 GetProgramEvaluationElementsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetProgramEvaluationElementsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same six arguments as the delete query and differs only in the returned element
        /// type.
        /// </summary>
        List<TrackedChangesRalvoBexProgramEvaluationElementKeyChange> KeyChangesProgramEvaluationElements(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationElementKeyChange>> KeyChangesProgramEvaluationElementsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The body object is the only argument and has no default.
        /// </summary>
        void PostProgramEvaluationElement(RalvoBexProgramEvaluationElement programEvaluationElement);
        ApiResponse<Object> PostProgramEvaluationElementWithHttpInfo(RalvoBexProgramEvaluationElement programEvaluationElement);
        /// <summary>
        /// Both id and the body are required, and only ifMatch may be omitted.
        /// </summary>
        void PutProgramEvaluationElement(string id, RalvoBexProgramEvaluationElement programEvaluationElement, string ifMatch = null);
        ApiResponse<Object> PutProgramEvaluationElementWithHttpInfo(string id, RalvoBexProgramEvaluationElement programEvaluationElement, string ifMatch = null);
        /// <summary>
        /// Each member from here on is the Task-returning counterpart of the synchronous member at
        /// the same position above, with an identical parameter list; void operations become a bare
        /// Task and WithHttpInfo ones become Task&lt;ApiResponse&lt;...&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramEvaluationElementByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramEvaluationElementByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramEvaluationElementDelete>> DeletesProgramEvaluationElementsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationElementDelete>>> DeletesProgramEvaluationElementsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// A filter added to or removed from the list query has to change identically here and in
        /// the three other list variants, or positional async callers bind different values than
        /// sync callers.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgramEvaluationElement>> GetProgramEvaluationElementsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramEvaluationElement>>> GetProgramEvaluationElementsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexProgramEvaluationElement> GetProgramEvaluationElementsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramEvaluationElement>> GetProgramEvaluationElementsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the same filter order as the synchronous partition query; any change to the shared
        /// filter list applies to the list and partition variants alike, eight signatures in all.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetProgramEvaluationElementsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramEvaluationElementsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationElementTitle = null, long? programEducationOrganizationId = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTitle = null, string programEvaluationTypeDescriptor = null, string programName = null, string programTypeDescriptor = null, string programEvaluationObjectiveTitle = null, double? elementMaxNumericRating = null, double? elementMinNumericRating = null, int? elementSortOrder = null, string id = null, string programEvaluationElementDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Matches the synchronous key-change query argument for argument.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramEvaluationElementKeyChange>> KeyChangesProgramEvaluationElementsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationElementKeyChange>>> KeyChangesProgramEvaluationElementsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostProgramEvaluationElementAsync(RalvoBexProgramEvaluationElement programEvaluationElement);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramEvaluationElementAsyncWithHttpInfo(RalvoBexProgramEvaluationElement programEvaluationElement);
        /// <summary>
        /// As in the synchronous replace, id and the body have no defaults and only ifMatch may be
        /// left out.
        /// </summary>
        System.Threading.Tasks.Task PutProgramEvaluationElementAsync(string id, RalvoBexProgramEvaluationElement programEvaluationElement, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramEvaluationElementAsyncWithHttpInfo(string id, RalvoBexProgramEvaluationElement programEvaluationElement, string ifMatch = null);
    }
}
