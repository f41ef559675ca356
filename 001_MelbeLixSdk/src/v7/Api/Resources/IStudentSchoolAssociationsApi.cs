/*
 * Declares, with no behavior of its own, a client contract for student school association records.
 * It covers eight operations: delete by id, list deletes, list with filters, get by id, get
 * partitions, list key changes, create, and replace by id. Each operation appears in four forms
 * with identical parameter lists. These are a synchronous call returning only the payload (or
 * nothing), a synchronous WithHttpInfo call returning it wrapped in ApiResponse, and
 * Task-returning asynchronous versions of both. Almost every parameter after the required ones is
 * nullable with a null default, so callers pass only what they need. The interface holds no state
 * and imposes no call order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Resources;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Because this interface extends IApiAccessor, an implementer must supply that interface's
    /// members as well as the 32 declared here. Adding, removing or reordering a member changes the
    /// contract for every implementing class at once, so each one needs a matching edit.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. The void return discards everything
        /// about the response, so a caller that needs anything from it must use the WithHttpInfo
        /// form below. That form takes the same arguments and returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentSchoolAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This call takes no resource filters. It accepts only the offset/limit pair, the
        /// minChangeVersion/maxChangeVersion pair typed as long?, totalCount and useSnapshot. Each
        /// element is a TrackedChangesRalvoBexStudentSchoolAssociationDelete, not a
        /// RalvoBexStudentSchoolAssociation.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The call has 35 optional parameters, all nullable and defaulting to null. Many
        /// neighbours share a type, such as the eight string descriptor filters and the run of
        /// bool? flags. A positional call that skips or misorders one will bind a value to the
        /// wrong filter without a compiler error; named arguments avoid that. Both offset/limit and
        /// pageToken/pageSize are accepted, and the signature sets no rule for combining them.
        /// Unlike the by-id members, id here is an optional filter.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// This has the same 35 parameters in the same order as the list call above; only the
        /// return type differs, wrapping the list in ApiResponse. Any edit to one of these
        /// parameter lists must be mirrored here and in both asynchronous list forms, or the four
        /// forms drift apart.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Here id is required and comes first, and ifNoneMatch and useSnapshot default to null.
        /// The result is a single RalvoBexStudentSchoolAssociation rather than a list, so no paging
        /// arguments appear.
        /// </summary>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// From minChangeVersion onward this repeats the list call's filters in the same order. It
        /// drops offset, limit, pageToken, pageSize and totalCount and starts with number instead.
        /// It returns InlineResponse200 rather than a list of associations, so its result cannot
        /// stand in for the list call's.
        /// </summary>
        InlineResponse200 GetStudentSchoolAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStudentSchoolAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameter list matches the deletes call exactly: offset, limit, the change-version
        /// pair, totalCount and useSnapshot. Only the element type differs, with
        /// TrackedChangesRalvoBexStudentSchoolAssociationKeyChange in place of the delete item.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This takes only the association body, with no id or conditional argument, so whatever
        /// the call needs must travel inside that object. It returns nothing;
        /// PostStudentSchoolAssociationWithHttpInfo is the variant that exposes a result.
        /// </summary>
        void PostStudentSchoolAssociation(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// This needs both id and the body, with ifMatch optional. Because id is a separate
        /// argument, the signature does not tie it to any value inside the body; keeping the two
        /// consistent is left to the caller.
        /// </summary>
        void PutStudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous members start here and mirror the synchronous ones one for one, with
        /// identical parameter lists. Task is written fully qualified because
        /// System.Threading.Tasks is not among the using directives. A non-generic Task replaces
        /// each void result, so completion is all an awaiting caller observes.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSchoolAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This is the asynchronous form of the deletes listing, with the same six optional
        /// parameters. Awaiting it yields the bare list, while the WithHttpInfo form below yields
        /// it wrapped in ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the asynchronous counterpart of the 35-parameter list call. The
        /// positional-binding caution applies equally here, since the same same-typed neighbours
        /// sit in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// The by-id read in asynchronous form keeps id required and first, with ifNoneMatch and
        /// useSnapshot still defaulting to null.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the asynchronous partitions call; it keeps number as its first parameter and the
        /// same filter order as its synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSchoolAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSchoolAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous key-change listing has the same parameter list as the asynchronous
        /// deletes listing, differing only in element type.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This returns a plain Task, so an awaiting caller learns only that the call finished. The
        /// WithHttpInfo variant below is needed to see a result.
        /// </summary>
        System.Threading.Tasks.Task PostStudentSchoolAssociationAsync (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// As with the synchronous replace, id and body are separate required arguments and ifMatch
        /// defaults to null. The returned Task carries no value.
        /// </summary>
        System.Threading.Tasks.Task PutStudentSchoolAssociationAsync (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// This is the asynchronous WithHttpInfo form of replace, taking the same id, body and
        /// ifMatch arguments and returning Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
    }
}
