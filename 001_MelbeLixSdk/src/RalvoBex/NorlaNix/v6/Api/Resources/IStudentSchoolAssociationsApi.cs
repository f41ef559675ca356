/*
 * Declares the client contract for one resource through seven operations: delete by id, list
 * deletions, list, get by id, list key changes, create and replace. Each operation comes in four
 * shapes. The plain form returns the model, a list or nothing, and the WithHttpInfo form wraps
 * that same result in ApiResponse. The Async and AsyncWithHttpInfo forms return either of those
 * inside a Task. The interface holds no state and sets no call order, and an implementer must
 * supply all 28 members declared here.
 */
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace RalvoBex.NorlaNix.v6.Api.Resources
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementation, including any test double, must satisfy
    /// that interface's members as well as the 28 declared below.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that wants more than success or an exception must call the
        /// WithHttpInfo form on the next line. The id is required, while ifMatch defaults to null
        /// and can be left out.
        /// </summary>
        void DeleteStudentSchoolAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The operation has no typed payload, so ApiResponse&lt;object&gt; is used as the wrapper.
        /// This is the only synchronous shape of the delete that hands the caller a result object
        /// at all.
        /// </summary>
        ApiResponse<object> DeleteStudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns records of a TrackedChanges...Delete type, which is separate from the resource
        /// model, so these entries cannot be passed to Post or Put without conversion. Its six
        /// optional parameters are the same set, in the same order, as those of
        /// KeyChangesStudentSchoolAssociations.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All 28 parameters are nullable and default to null, so an omitted filter stays distinct
        /// from 0 or false. For example, schoolId: 0 passes a value, while leaving schoolId out
        /// passes null. Neighbours often share a type: schoolId, schoolYear and
        /// educationOrganizationId are all int?, and many filters are string. A positional call can
        /// therefore bind a value to the wrong filter without a compile error, and inserting or
        /// reordering a parameter here silently rebinds existing positional callers.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the plain form's parameter list exactly. Any change to one of the four list
        /// signatures, including the two async ones, has to be repeated in the other three.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the id is required. Since ifNoneMatch and snapshotIdentifier are both optional
        /// strings, a positional call with two strings binds the second one to ifNoneMatch, not to
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the KeyChange tracked-change type. Its parameter list matches
        /// DeletesStudentSchoolAssociations exactly, so the same argument values can be passed to
        /// both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch argument, unlike Put below. Like the
        /// delete, it returns nothing unless called through its WithHttpInfo form.
        /// </summary>
        void PostStudentSchoolAssociation(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        ApiResponse<object> PostStudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// The id is passed separately from the model, so nothing in the signature ties it to any
        /// identifier carried inside studentSchoolAssociation. ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutStudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors a synchronous one with identical parameters and defaults. It
        /// returns Task where the synchronous form is void and Task&lt;T&gt; otherwise, and the
        /// suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync.
        /// </summary>
        Task DeleteStudentSchoolAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same 28 nullable filters as the synchronous list, so the named-argument
        /// advice and the reordering risk apply here too.
        /// </summary>
        Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        Task<ApiResponse<object>> PostStudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        Task PutStudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
    }
}
