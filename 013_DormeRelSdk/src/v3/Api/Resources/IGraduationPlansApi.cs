/*
 * Declares the operations on RalvoBexGraduationPlan records: read by id, list with filters,
 * create, replace and delete, plus a listing of DeletedResource entries. Each operation has four
 * members: a blocking call that returns only the payload (or nothing), a blocking WithHttpInfo
 * call that returns an ApiResponse wrapper, and Task-based versions of both. Because the interface
 * extends IApiAccessor, any implementer must also meet that contract. C# compiles optional
 * defaults into each call site, so changing a default or inserting a parameter means recompiling
 * every caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// A call made through this interface takes its optional defaults from the declarations here,
    /// not from any defaults an implementing class puts on its own methods. C# picks optional
    /// values from the static type at the call site.
    /// </summary>
    public interface IGraduationPlansApi : IApiAccessor
    {
        /// <summary>
        /// The id is the only required argument. The void return gives the caller no result, so use
        /// DeleteGraduationPlanByIdWithHttpInfo when the response is needed. Passing null for
        /// ifMatch has the same effect as leaving it out, because null is its default.
        /// </summary>
        void DeleteGraduationPlanById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGraduationPlanByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than plans. It accepts only paging, the
        /// change-version bounds and snapshotIdentifier, with no plan fields as filters. offset and
        /// limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// </summary>
        List<DeletedResource> DeletesGraduationPlans (int? offset = null, int? limit = null, long? minChangeVersion = null,
            long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesGraduationPlansWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable with a null default, so any subset can be given. Pass them by
        /// name: totalRequiredCreditConversion and totalRequiredCredits are adjacent double?
        /// parameters and would silently swap if given by position. The other three list members
        /// repeat exactly this parameter order, so a change here must be made in all four.
        /// </summary>
        List<RalvoBexGraduationPlan> GetGraduationPlans (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null, int? graduationSchoolYear = null,
            string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null,
            double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGraduationPlan>> GetGraduationPlansWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null,
            int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null,
            bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier but not ifMatch. Delete and put take ifMatch
        /// but neither of these. snapshotIdentifier appears only on the reading members.
        /// </summary>
        RalvoBexGraduationPlan GetGraduationPlansById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGraduationPlan> GetGraduationPlansByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body. The put members take the id first and the body second, so the id is
        /// never read from the body argument in these signatures.
        /// </summary>
        void PostGraduationPlan (RalvoBexGraduationPlan graduationPlan);
        ApiResponse<Object> PostGraduationPlanWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
        void PutGraduationPlan (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        ApiResponse<Object> PutGraduationPlanWithHttpInfo (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        /// <summary>
        /// The Task-based members mirror the synchronous ones parameter for parameter. The wrapped
        /// forms put the suffixes in the order AsyncWithHttpInfo.
        /// </summary>
        Task DeleteGraduationPlanByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGraduationPlanByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGraduationPlansAsync (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesGraduationPlansAsyncWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexGraduationPlan>> GetGraduationPlansAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null,
            int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null,
            bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGraduationPlan>>> GetGraduationPlansAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null,
            long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null,
            int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null,
            double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, string snapshotIdentifier = null);
        Task<RalvoBexGraduationPlan> GetGraduationPlansByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGraduationPlan>> GetGraduationPlansByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGraduationPlanAsync (RalvoBexGraduationPlan graduationPlan);
        Task<ApiResponse<Object>> PostGraduationPlanAsyncWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
        Task PutGraduationPlanAsync (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        Task<ApiResponse<Object>> PutGraduationPlanAsyncWithHttpInfo (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
    }
}
