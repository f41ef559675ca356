/*
 * Declares the client-side contract for working with student special education program association
 * records: deleting, querying, fetching one by id, fetching partitions, creating, replacing, and
 * listing tracked delete and key-change entries. Each of these eight operations appears four
 * times: synchronous or Task-returning, and in each case either a plain form that returns just the
 * payload (or nothing) or a WithHttpInfo form that returns the same payload wrapped in
 * ApiResponse. The interface holds no state and requires no order of calls. How arguments become
 * requests and how results are produced is left entirely to the implementing class. Code written
 * against the interface can therefore be given any implementation, including a test double.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Newtonsoft.Json.Linq;

namespace MelbeLix.Sdk.Api.Resources {
    /// <summary>
    /// Because it inherits IApiAccessor, an implementing class must supply that interface's members
    /// in addition to the 32 methods declared here.
    /// </summary>
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// id is the only required argument and ifMatch defaults to null, so it may be omitted. The
        /// method returns nothing, so a caller that needs more than completion must use the
        /// WithHttpInfo variant below.
        /// </summary>
        void DeleteStudentSpecialEducationProgramAssociationById (string id, string ifMatch = null);

        
        /// <summary>
        /// Takes the same arguments as the plain delete. The payload is typed only as Object, so
        /// the useful part for a caller is the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<Object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Pages with offset and limit and bounds the range with minChangeVersion and
        /// maxChangeVersion. Unlike the main query it takes no field filters and no pageToken or
        /// pageSize. All six parameters are nullable and default to null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Same six parameters in the same order as the plain form; the list arrives inside
        /// ApiResponse instead of being returned directly.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
                
        /// <summary>
        /// All 33 parameters are nullable and default to null, so callers name only the ones they
        /// need. For example, GetStudentSpecialEducationProgramAssociations(studentUniqueId: s,
        /// limit: 25) leaves the other 31 at null. Two paging styles sit side by side, offset/limit
        /// and pageToken/pageSize, and the implementation decides how they interact. The optional
        /// id here is one filter among many, unlike the required id of the by-id fetch.
        /// </summary>
        List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Takes the identical 33 parameters in the same order, so switching between this and the
        /// plain form changes only how the list is read from the result.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
                
        /// <summary>
        /// id is required, while ifNoneMatch and useSnapshot are optional. The record comes back as
        /// the same model type the list query yields, so one piece of handling code serves both
        /// paths.
        /// </summary>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Use this when a caller must inspect more than the record, since the plain form exposes
        /// only the model.
        /// </summary>
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Keeps the main query's filters, change-version bounds and useSnapshot. It drops offset,
        /// limit, pageToken, pageSize and totalCount and adds a single number, which leaves 29
        /// parameters. It returns InlineResponse200 rather than a list of records.
        /// </summary>
        InlineResponse200 GetStudentSpecialEducationProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Same 29 parameters as the plain partitions call, with the InlineResponse200 wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
                
        /// <summary>
        /// Takes exactly the parameters of the tracked-deletes listing, in the same order, and
        /// differs only in the element type of the returned list. Paging and version-range handling
        /// written for one therefore fits the other.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Same six parameters; the key-change list is wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Takes the model alone, with no separate id or ifMatch argument, unlike the replace
        /// operation below. The model parameter has no default, so every caller must pass one.
        /// </summary>
        void PostStudentSpecialEducationProgramAssociation (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        
        /// <summary>
        /// The plain create is void, so within this interface this variant is the only way to see
        /// what the create call returns.
        /// </summary>
        ApiResponse<Object> PostStudentSpecialEducationProgramAssociationWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        
        /// <summary>
        /// The id and the model are separate arguments, and nothing in the signature makes them
        /// agree. As with delete, ifMatch is optional and defaults to null.
        /// </summary>
        void PutStudentSpecialEducationProgramAssociation (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        
        /// <summary>
        /// Same three parameters as the plain replace; it returns ApiResponse&lt;Object&gt; in
        /// place of void.
        /// </summary>
        ApiResponse<Object> PutStudentSpecialEducationProgramAssociationWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// Each Task-returning method below takes the same parameters as its synchronous
        /// counterpart. Methods that are void above return a bare Task, and the others return Task
        /// of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync (string id, string ifMatch = null);

        
        /// <summary>
        /// The name puts Async before WithHttpInfo, which matters when searching for or
        /// implementing these members by name.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Async form of the tracked-deletes listing, with the same six nullable paging and version
        /// parameters.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Awaiting this yields the ApiResponse-wrapped list of tracked deletes.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
                
        /// <summary>
        /// Same 33 optional parameters as the synchronous query, so named-argument calls carry over
        /// unchanged when moving to async.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Awaiting this yields the query's list inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
                
        /// <summary>
        /// As in the synchronous fetch, only id is required.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Awaiting this yields the single record inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Same 29 parameters as the synchronous partitions call, led by number rather than the
        /// paging parameters.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Awaiting this yields InlineResponse200 inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSpecialEducationProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
                
        /// <summary>
        /// Same six parameters as the async tracked-deletes listing; only the element type of the
        /// result differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        
        /// <summary>
        /// Awaiting this yields the key-change list inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Returns a bare Task because the synchronous create is void.
        /// </summary>
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        
        /// <summary>
        /// Awaiting this is the async way to reach whatever the create call returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        
        /// <summary>
        /// As with the synchronous replace, id and model are passed separately and ifMatch may be
        /// left null.
        /// </summary>
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;Object&gt;, the async counterpart of the void
        /// replace with its response exposed.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
