/*
 * Declares the contract for graduation plan operations, where each operation comes in up to four
 * shapes: a plain synchronous call, a synchronous call whose result is wrapped in ApiResponse<T>,
 * and asynchronous versions of both returning Task or Task<T>. Every shape of one operation takes
 * the same parameter list in the same order, so a change to one signature must be repeated in its
 * three siblings. Apart from ids and payloads, the parameters are nullable with null defaults, so
 * callers supply only the filters they need. The interface's members are grouped as synchronous
 * first, then asynchronous in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Any class implementing this must provide all 32 members listed here plus whatever
    /// IApiAccessor requires, so adding or renaming a member breaks every existing implementer at
    /// compile time.
    /// </summary>
    public interface IGraduationPlansApi: IApiAccessor
    {
        /// <summary>
        /// Deletion needs only the id; the optional ifMatch string defaults to null. The void form
        /// returns nothing, while its WithHttpInfo partner returns ApiResponse&lt;Object&gt; for
        /// callers that want the wrapper.
        /// </summary>
        void DeleteGraduationPlanById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGraduationPlanByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete records rather than plans, paged by offset and limit and bounded
        /// by the nullable long minChangeVersion and maxChangeVersion pair. It shares its six
        /// parameters, in the same order, with KeyChangesGraduationPlans.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanDelete> DeletesGraduationPlans (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanDelete>> DeletesGraduationPlansWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles side by side, offset/limit and pageToken/pageSize, followed by
        /// one optional filter per plan field. Many neighbours share a type (two double? credit
        /// values, several strings, two long? versions), so a positional call that skips or
        /// reorders one argument can still compile with values in the wrong slots; named arguments
        /// avoid this, and inserting a new parameter mid-list shifts every positional caller.
        /// </summary>
        List<RalvoBexGraduationPlan> GetGraduationPlans (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexGraduationPlan>> GetGraduationPlansWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one plan by id; ifNoneMatch and useSnapshot are optional and default to null.
        /// </summary>
        RalvoBexGraduationPlan GetGraduationPlansById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexGraduationPlan> GetGraduationPlansByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes a single number instead of offset/limit or page tokens, then the same filter set
        /// as GetGraduationPlans minus paging and totalCount, and returns InlineResponse200, a type
        /// the idea event interface also uses for its partitions call.
        /// </summary>
        InlineResponse200 GetGraduationPlansPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetGraduationPlansPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameter list as DeletesGraduationPlans but yields key change records, so the two
        /// calls can be driven with one set of paging and version values.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanKeyChange> KeyChangesGraduationPlans (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanKeyChange>> KeyChangesGraduationPlansWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes only the plan object, with no separate id or ifMatch parameter, unlike
        /// PutGraduationPlan below.
        /// </summary>
        void PostGraduationPlan (RalvoBexGraduationPlan graduationPlan);
        ApiResponse<Object> PostGraduationPlanWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
        /// <summary>
        /// Update names the target by id separately from the plan body, and ifMatch is the only
        /// optional argument.
        /// </summary>
        void PutGraduationPlan (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        ApiResponse<Object> PutGraduationPlanWithHttpInfo (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        /// <summary>
        /// From here each member mirrors a synchronous one above with an identical parameter list;
        /// void results become Task and T results become Task&lt;T&gt;.
        /// </summary>
        Task DeleteGraduationPlanByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGraduationPlanByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexGraduationPlanDelete>> DeletesGraduationPlansAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanDelete>>> DeletesGraduationPlansAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the long paging and filter list of GetGraduationPlans, so the positional-argument
        /// caution there applies here as well.
        /// </summary>
        Task<List<RalvoBexGraduationPlan>> GetGraduationPlansAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexGraduationPlan>>> GetGraduationPlansAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<RalvoBexGraduationPlan> GetGraduationPlansByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexGraduationPlan>> GetGraduationPlansByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetGraduationPlansPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetGraduationPlansPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexGraduationPlanKeyChange>> KeyChangesGraduationPlansAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanKeyChange>>> KeyChangesGraduationPlansAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostGraduationPlanAsync (RalvoBexGraduationPlan graduationPlan);
        Task<ApiResponse<Object>> PostGraduationPlanAsyncWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
        Task PutGraduationPlanAsync (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        Task<ApiResponse<Object>> PutGraduationPlanAsyncWithHttpInfo (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
    }
}
