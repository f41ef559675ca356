/*
 * Declares the client contract for student-school association records: delete one by id, list
 * tracked deletes and key changes, query with optional filters, fetch one by id, request
 * partitions, create, and replace by id. Each of these 8 operations has 4 forms. There is a
 * plain-result method and a WithHttpInfo twin that returns ApiResponse<T>, and both are repeated
 * as Task-returning async methods, giving 32 signatures. No state or call order is visible here,
 * so implementations decide how the forms relate. Beyond these 32, implementers must also satisfy
 * everything inherited from IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.v7.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// The four forms of each operation take identical parameter lists. A parameter added or
    /// renamed in one form must be repeated in its three siblings, or callers switching between
    /// sync and async forms will see different surfaces.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The void return hands the caller no result object, and the id argument is the only one
        /// without a default. Only the WithHttpInfo twin below exposes an ApiResponse for this
        /// call.
        /// </summary>
        void DeleteStudentSchoolAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Same parameters as the void form, but the result comes back wrapped as
        /// ApiResponse&lt;object&gt;, which is the form to use when the caller needs that wrapper
        /// rather than nothing.
        /// </summary>
        ApiResponse<object> DeleteStudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable with null defaults, so a caller can tell "not supplied"
        /// apart from 0 or false. minChangeVersion and maxChangeVersion are a pair of longs that
        /// can each be given alone.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the same list of TrackedChangesRalvoBexStudentSchoolAssociationDelete in
        /// ApiResponse, and takes exactly the six parameters of the plain form in the same order.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This takes 35 optional parameters. The first seven are offset, limit, pageToken,
        /// pageSize, minChangeVersion, maxChangeVersion and totalCount, followed by record filters
        /// and finally useSnapshot. Call it with named arguments. For example,
        /// GetStudentSchoolAssociations(schoolId: 255901, limit: 25) leaves the other 33 null. Runs
        /// of adjacent string parameters mean a positional call would still compile after a reorder
        /// but bind values to the wrong filters.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Must stay parameter-for-parameter identical to the plain list method. The string id here
        /// is an optional filter and is distinct from the required id of
        /// GetStudentSchoolAssociationsById.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// id is required. ifNoneMatch and useSnapshot default to null, so the shortest call passes
        /// only the id.
        /// </summary>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the single record wrapped in ApiResponse, with the same three parameters as the
        /// plain form.
        /// </summary>
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes 31 parameters. number comes first, then the change-version pair, then the same 27
        /// filters as the list query from entryDate through termCompletionIndicator, in the same
        /// order, and useSnapshot last. It has no offset, limit, pageToken, pageSize or totalCount.
        /// A filter added to the list query belongs here too, and in both async forms, to keep the
        /// two in step.
        /// </summary>
        InlineResponse200 GetStudentSchoolAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// ApiResponse-wrapped twin of the partitions request. Its parameter list must match the
        /// plain form exactly.
        /// </summary>
        ApiResponse<InlineResponse200> GetStudentSchoolAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the six-parameter shape of DeletesStudentSchoolAssociations, but yields
        /// TrackedChangesRalvoBexStudentSchoolAssociationKeyChange items instead of delete items.
        /// Code paging through both feeds can therefore reuse the same offset, limit and
        /// change-version values.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the key-change list in ApiResponse, with the same six parameters as the plain
        /// form.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The record object is the sole parameter and has no default. Unlike Put and Delete, no id
        /// or ifMatch is passed, and the void return yields nothing to inspect.
        /// </summary>
        void PostStudentSchoolAssociation(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Same single argument as the plain create, with an ApiResponse&lt;object&gt; returned so
        /// the caller has a result to examine.
        /// </summary>
        ApiResponse<object> PostStudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Both the id and the record are required, and ifMatch is optional. The id is passed
        /// separately from the record object rather than read from it in this signature.
        /// </summary>
        void PutStudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// ApiResponse-returning twin of the replace call, taking id, record and optional ifMatch
        /// in the same order.
        /// </summary>
        ApiResponse<object> PutStudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The non-generic Task mirrors the void sync delete. Awaiting it gives no value, only
        /// completion.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSchoolAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Async names place "Async" before "WithHttpInfo", so a search for "WithHttpInfoAsync"
        /// finds none of these methods.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Same six nullable parameters as the sync delete feed. Only the return type changes, to a
        /// Task of the list.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Task of the ApiResponse-wrapped delete feed. Its parameters match the three other forms
        /// of this operation.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Carries the full 35-parameter list of the sync query. Named arguments matter just as
        /// much here because the signature is otherwise identical.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// The fourth copy of the 35-parameter list. Any change to the filters has to land here as
        /// well as in the other three list forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Async single-record fetch. id is still the only required argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Task of ApiResponse around the single record, with the same id, ifNoneMatch and
        /// useSnapshot parameters.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Async partitions request with the same 31 parameters. number still leads and the paging
        /// parameters of the list query are still absent.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSchoolAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// The last of the four partitions forms. Its filter order mirrors the list query from
        /// entryDate onward.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSchoolAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Async key-change feed, taking the same six parameters as its sync counterpart.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Task of the ApiResponse-wrapped key-change list, parameter-for-parameter identical to
        /// the other three forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Non-generic Task counterpart of the void create. The record object remains the only
        /// argument.
        /// </summary>
        System.Threading.Tasks.Task PostStudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <summary>
        /// Async create that yields ApiResponse&lt;object&gt;, matching the sync WithHttpInfo form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <summary>
        /// Non-generic Task counterpart of the void replace, taking the required id and record plus
        /// the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Final async form of the replace call. It returns Task of ApiResponse&lt;object&gt; with
        /// the same three parameters as the sync versions.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
