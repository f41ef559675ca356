/*
 * Declares the contract for the cohort resource, using the same eight operations as the
 * class-period contract: delete by id, deletes feed, list, get by id, partitions, key changes,
 * post and put. Each operation has a plain form, a WithHttpInfo form returning ApiResponse, and
 * asynchronous versions of both, for thirty-two members. Cohort queries carry more filters than
 * class-period ones, including a cohortIdentifier, an educationOrganizationId, three descriptor
 * strings and a description. Optional parameters all default to null, and no state or ordering
 * between calls is declared.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Resources;
    using RestSharp;

    /// <summary>
    /// Any implementing class must also satisfy IApiAccessor. The synchronous members are listed
    /// before the asynchronous ones, and both halves keep the same order of operations.
    /// </summary>
    public interface ICohortsApi : IApiAccessor
    {
        /// <summary>
        /// The required id is a string, not the long used for educationOrganizationId. A caller who
        /// also wants the response wrapper for this request calls DeleteCohortByIdWithHttpInfo
        /// instead.
        /// </summary>
        void DeleteCohortById(string id, string ifMatch = default);

        ApiResponse<object> DeleteCohortByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Pages through the deletes feed with offset and limit only; there is no pageToken here.
        /// The change-version bounds are independent, so passing only minChangeVersion, say 100,
        /// leaves the upper end open.
        /// </summary>
        List<TrackedChangesRalvoBexCohortDelete> DeletesCohorts(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// This is the longest parameter list in the file, at fifteen optional values. Because
        /// every one is nullable with a null default, callers usually pass named arguments such as
        /// cohortIdentifier: "x" to skip the rest, and positional calls break if the parameter
        /// order ever changes.
        /// </summary>
        List<RalvoBexCohort> GetCohorts(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        ApiResponse<List<RalvoBexCohort>> GetCohortsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch and accepts useSnapshot. It returns a single
        /// RalvoBexCohort where GetCohorts returns a list of them.
        /// </summary>
        RalvoBexCohort GetCohortsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Keeps every filter of GetCohorts but replaces the paging values and totalCount with a
        /// single number. It returns one InlineResponse200 rather than a list of cohorts.
        /// </summary>
        InlineResponse200 GetCohortsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        ApiResponse<InlineResponse200> GetCohortsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        /// <summary>
        /// Shares its parameter list with DeletesCohorts, so the same offset, limit and
        /// change-version window can be used to read both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexCohortKeyChange> KeyChangesCohorts(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The cohort body is the only argument, with no separate id and no optional values.
        /// </summary>
        void PostCohort(RalvoBexCohort cohort);

        ApiResponse<object> PostCohortWithHttpInfo(RalvoBexCohort cohort);

        /// <summary>
        /// The id and the cohort body arrive separately, and nothing in the signature requires them
        /// to name the same cohort. The ifMatch value may be omitted.
        /// </summary>
        void PutCohort(string id, RalvoBexCohort cohort, string ifMatch = default);

        ApiResponse<object> PutCohortWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = default);

        /// <summary>
        /// Each asynchronous member repeats the parameters and defaults of its synchronous twin.
        /// The void forms return a bare Task, and the forms with a result return Task of that
        /// result type.
        /// </summary>
        Task DeleteCohortByIdAsync(string id, string ifMatch = default);

        /// <summary>
        /// The name puts Async before WithHttpInfo, and every asynchronous wrapper form in this
        /// interface follows the same order.
        /// </summary>
        Task<ApiResponse<object>> DeleteCohortByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>> DeletesCohortsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The asynchronous list query has the same fifteen optional filters and paging values as
        /// GetCohorts, all defaulting to null.
        /// </summary>
        Task<List<RalvoBexCohort>> GetCohortsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        Task<ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        Task<RalvoBexCohort> GetCohortsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<InlineResponse200> GetCohortsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        Task<ApiResponse<InlineResponse200>> GetCohortsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default);

        Task<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>> KeyChangesCohortsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task PostCohortAsync(RalvoBexCohort cohort);

        Task<ApiResponse<object>> PostCohortAsyncWithHttpInfo(RalvoBexCohort cohort);

        /// <summary>
        /// As with the synchronous PutCohort, the id is passed separately from the body, so the two
        /// values can disagree.
        /// </summary>
        Task PutCohortAsync(string id, RalvoBexCohort cohort, string ifMatch = default);

        Task<ApiResponse<object>> PutCohortAsyncWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = default);
    }
}
