/*
 * Declares the client contract for the cohort resource, split into a synchronous half and a
 * Task-returning half. Within each half, every operation has a payload-only form and a
 * WithHttpInfo form returning ApiResponse<T>, with Object standing in where nothing is returned.
 * The list query carries the widest parameter set in the file. Apart from what IApiAccessor
 * contributes, no state is shared through this interface.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api {
    public interface ICohortsApi : IApiAccessor {
        /// <summary>
        /// Deletes by the string id. ifMatch defaults to null, and no snapshotIdentifier is
        /// accepted, unlike on the read operations.
        /// </summary>
        void DeleteCohortById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCohortByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletions only. The filter set is limited to paging, the
        /// minChangeVersion/maxChangeVersion pair and snapshotIdentifier; none of the cohort field
        /// filters from GetCohorts apply.
        /// </summary>
        List<DeletedResource> DeletesCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirteen optional parameters follow the shared paging and change-version ones.
        /// cohortIdentifier and the three descriptor filters are strings, while
        /// educationOrganizationId is an int?. There is also a string id filter, separate from the
        /// path id of GetCohortsById. All of them default to null, so callers should pass them by
        /// name.
        /// </summary>
        List<RalvoBexCohort> GetCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCohort>> GetCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCohort rather than a list. ifNoneMatch and snapshotIdentifier
        /// are optional.
        /// </summary>
        RalvoBexCohort GetCohortsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create sends only the body; replace, below, additionally takes the id and an optional
        /// ifMatch.
        /// </summary>
        void PostCohort(RalvoBexCohort cohort);
        ApiResponse<Object> PostCohortWithHttpInfo(RalvoBexCohort cohort);
        void PutCohort(string id, RalvoBexCohort cohort, string ifMatch = null);
        ApiResponse<Object> PutCohortWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null);
        /// <summary>
        /// Each Task form takes exactly the same arguments as its synchronous counterpart above.
        /// The list overloads must stay aligned across all four GetCohorts variants.
        /// </summary>
        Task DeleteCohortByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same thirteen-parameter list query, returning Task&lt;List&lt;RalvoBexCohort&gt;&gt;.
        /// </summary>
        Task<List<RalvoBexCohort>> GetCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexCohort> GetCohortsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCohortAsync(RalvoBexCohort cohort);
        Task<ApiResponse<Object>> PostCohortAsyncWithHttpInfo(RalvoBexCohort cohort);
        Task PutCohortAsync(string id, RalvoBexCohort cohort, string ifMatch = null);
        Task<ApiResponse<Object>> PutCohortAsyncWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null);
    }
}
