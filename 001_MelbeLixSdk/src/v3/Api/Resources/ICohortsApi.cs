/*
 * Declares the cohort contract: remove one cohort by id, list deleted cohorts, search with
 * filters, read one by id, create one, and replace one by id. For each operation there is a plain
 * method and a WithHttpInfo form returning ApiResponse around the same result type. Both are
 * repeated in a Task-based asynchronous region with matching parameters. The search exposes one
 * integer filter among several string filters, every one nullable and defaulting to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must cover its members as well as the 24 declared
    /// here.
    /// </summary>
    public interface ICohortsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only id is required; ifMatch may be omitted and then defaults to null.
        /// </summary>
        void DeleteCohortById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteCohortByIdWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// Lists RalvoBexCohort items through the same four optional paging and change-version
        /// parameters used at the start of the search.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort> DeletesCohorts (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>> DeletesCohortsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Twelve optional parameters. cohortIdentifier is a string, then educationOrganizationId
        /// is an int?, then five string parameters run in a row: academicSubjectDescriptor,
        /// cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription and id. Swapping any two
        /// of those five in a positional call compiles silently. For example, passing "S", "T" in
        /// the scope and type slots sets scope to "S" and type to "T" whatever was meant. Named
        /// arguments avoid the mix-up.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort> GetCohorts (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>> GetCohortsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null);


        /// <summary>
        /// Returns a single RalvoBexCohort; the optional ifNoneMatch string defaults to null.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort GetCohortsById (string id, string ifNoneMatch = null);

        ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort> GetCohortsByIdWithHttpInfo (string id, string ifNoneMatch = null);


        /// <summary>
        /// Takes only the cohort model and returns nothing; its wrapper form returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostCohort (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort);

        ApiResponse<Object> PostCohortWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort);


        /// <summary>
        /// The id is given apart from the cohort body, followed by the optional ifMatch string.
        /// </summary>
        void PutCohort (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort, string ifMatch = null);

        ApiResponse<Object> PutCohortWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort, string ifMatch = null);


        #endregion Synchronous Operations

        #region Asynchronous Operations

        System.Threading.Tasks.Task DeleteCohortByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// Asynchronous listing of deleted cohorts with the same parameters and defaults as
        /// DeletesCohorts.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>> DeletesCohortsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>>> DeletesCohortsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Must match GetCohorts parameter for parameter, including the order of the five adjacent
        /// strings, so that both regions stay interchangeable.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>> GetCohortsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null);


        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort> GetCohortsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostCohortAsync (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCohortAsyncWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort);


        /// <summary>
        /// Returns a bare Task because PutCohort is void.
        /// </summary>
        System.Threading.Tasks.Task PutCohortAsync (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort, string ifMatch = null);

        /// <summary>
        /// The last member: replace, in its asynchronous wrapper form, returning
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCohortAsyncWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCohort cohort, string ifMatch = null);


        #endregion Asynchronous Operations
    }
}
