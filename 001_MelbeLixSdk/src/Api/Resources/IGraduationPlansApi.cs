/*
 * Declares the SDK contract for reading and changing graduation plan records. It has eight
 * operations, and each one comes in four forms: synchronous or Task-based, and returning either
 * the bare body or, through the WithHttpInfo form, an ApiResponse wrapper. The list, partition,
 * deletion and key-change queries all accept change-version bounds and a useSnapshot flag. Every
 * optional argument defaults to null, so callers pass only what they need. Writes are split into a
 * create call that takes just the model and an update call that also takes the id and an ifMatch
 * value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// An implementer must provide all 32 members plus whatever IApiAccessor requires. Keep each
    /// new operation as a full set of four variants so the sync/async and plain/WithHttpInfo
    /// pairing stays uniform.
    /// </summary>
    public interface IGraduationPlansApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response details of the delete should use
        /// the WithHttpInfo form, which yields ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteGraduationPlanById(string id, string ifMatch = null);
        ApiResponse<object> DeleteGraduationPlanByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexGraduationPlanDelete items and pages with offset and limit
        /// only. minChangeVersion and maxChangeVersion are long, while totalCount is a bool flag,
        /// not a number.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanDelete> DeletesGraduationPlans(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanDelete>> DeletesGraduationPlansWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the only query in this interface that accepts both offset/limit and
        /// pageToken/pageSize, so callers can page either way. The remaining nullable arguments are
        /// filters: descriptor strings, a long educationOrganizationId, an int
        /// graduationSchoolYear, the two credit values as double, and individualPlan as bool. Each
        /// can be left null.
        /// </summary>
        List<RalvoBexGraduationPlan> GetGraduationPlans(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexGraduationPlan>> GetGraduationPlansWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch appears only on the by-id reads, while the delete and update calls take
        /// ifMatch instead.
        /// </summary>
        RalvoBexGraduationPlan GetGraduationPlansById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexGraduationPlan> GetGraduationPlansByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number in place of any paging argument. It accepts the same filters as the list
        /// query, minus offset, limit, pageToken, pageSize and totalCount. It returns
        /// InlineResponse200, the same type the idea event partitions return.
        /// </summary>
        InlineResponse200 GetGraduationPlansPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetGraduationPlansPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes exactly the same arguments as DeletesGraduationPlans but yields key-change
        /// records, so both feeds can be read with one change-version range.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanKeyChange> KeyChangesGraduationPlans(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanKeyChange>> KeyChangesGraduationPlansWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the model, with no separate id or ifMatch. Of the two writes, only Put takes
        /// an id argument.
        /// </summary>
        void PostGraduationPlan(RalvoBexGraduationPlan graduationPlan);
        ApiResponse<object> PostGraduationPlanWithHttpInfo(RalvoBexGraduationPlan graduationPlan);
        /// <summary>
        /// Takes the id as its own argument alongside the model, plus an optional ifMatch of the
        /// same kind the delete call accepts.
        /// </summary>
        void PutGraduationPlan(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        ApiResponse<object> PutGraduationPlanWithHttpInfo(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        /// <summary>
        /// The Task-returning counterparts start here and mirror each synchronous member above,
        /// with identical parameters and defaults. In the wrapper forms, the WithHttpInfo suffix
        /// comes after Async.
        /// </summary>
        Task DeleteGraduationPlanByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteGraduationPlanByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexGraduationPlanDelete>> DeletesGraduationPlansAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanDelete>>> DeletesGraduationPlansAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the asynchronous list query, with the same two paging styles and filters as the
        /// synchronous GetGraduationPlans.
        /// </summary>
        Task<List<RalvoBexGraduationPlan>> GetGraduationPlansAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexGraduationPlan>>> GetGraduationPlansAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<RalvoBexGraduationPlan> GetGraduationPlansByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexGraduationPlan>> GetGraduationPlansByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its synchronous partner, this returns InlineResponse200 rather than a list of
        /// plans.
        /// </summary>
        Task<InlineResponse200> GetGraduationPlansPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetGraduationPlansPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string graduationPlanTypeDescriptor = null, long? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexGraduationPlanKeyChange>> KeyChangesGraduationPlansAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanKeyChange>>> KeyChangesGraduationPlansAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes as a bare Task, so any response details require
        /// PostGraduationPlanAsyncWithHttpInfo.
        /// </summary>
        Task PostGraduationPlanAsync(RalvoBexGraduationPlan graduationPlan);
        Task<ApiResponse<object>> PostGraduationPlanAsyncWithHttpInfo(RalvoBexGraduationPlan graduationPlan);
        Task PutGraduationPlanAsync(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        Task<ApiResponse<object>> PutGraduationPlanAsyncWithHttpInfo(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
    }
}
