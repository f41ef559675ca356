/*
 * Declares the client contract for a cohort resource: delete by id, list deletion and key-change
 * records, query, fetch by id, create, and replace. Each of the seven operations comes in four
 * forms: a blocking call that returns the payload (or nothing), a WithHttpInfo variant that wraps
 * the result in ApiResponse, and asynchronous Task-returning versions of both. Callers choose
 * between sync and async, and decide whether they need the response wrapper. Every query, paging
 * and header argument is optional with a null default, so omitted arguments reach the implementing
 * class as null. The interface also inherits IApiAccessor, so an implementation must satisfy that
 * contract too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations of CohortsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface ICohortsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch may be left out. Returning void means the caller gets no
        /// payload back.
        /// </summary>
        void DeleteCohortById(string id, string ifMatch = null);
        /// <summary>
        /// Operations without a payload use ApiResponse&lt;Object&gt; in their WithHttpInfo forms,
        /// so the wrapper is still available even though there is no typed body.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteCohortByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The async form of a void operation returns a bare Task, which callers await only for
        /// completion.
        /// </summary>
        System.Threading.Tasks.Task DeleteCohortByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional. DeletesCohorts and KeyChangesCohorts share this exact
        /// parameter list, so both change feeds are called the same way and differ only in the
        /// element type returned.
        /// </summary>
        List<TrackedChangesRalvoBexCohortDelete> DeletesCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCohortDelete> > DeletesCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>> DeletesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same five paging and version arguments as the change feeds, then eight
        /// optional filters, several of them consecutive strings. Passing a value positionally into
        /// the wrong string slot still compiles, for example cohortDescription where
        /// cohortTypeDescriptor was meant, so named arguments are the safer way to call it.
        /// </summary>
        List<RalvoBexCohort> GetCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexCohort> > GetCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCohort>> GetCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCohort rather than a list. Only id is required, and ifNoneMatch
        /// and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexCohort GetCohortsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCohort> GetCohortsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as DeletesCohorts, but returns
        /// TrackedChangesRalvoBexCohortKeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexCohortKeyChange> KeyChangesCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCohortKeyChange> > KeyChangesCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>> KeyChangesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the cohort body, with no separate id or ifMatch argument, unlike PutCohort.
        /// </summary>
        void PostCohort(RalvoBexCohort cohort);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostCohortWithHttpInfo(RalvoBexCohort cohort);
        System.Threading.Tasks.Task PostCohortAsync(RalvoBexCohort cohort);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostCohortAsyncWithHttpInfo(RalvoBexCohort cohort);
        /// <summary>
        /// The id is passed separately from the cohort body. ifMatch is optional here, as in
        /// DeleteCohortById, and these two are the only operations that accept it.
        /// </summary>
        void PutCohort(string id, RalvoBexCohort cohort, string ifMatch = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutCohortWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null);
        System.Threading.Tasks.Task PutCohortAsync(string id, RalvoBexCohort cohort, string ifMatch = null);
        /// <summary>
        /// This async WithHttpInfo form mirrors PostCohort's, so create and replace can be handled
        /// through the same Task&lt;ApiResponse&lt;Object&gt;&gt; result type.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutCohortAsyncWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null);
    }
}
