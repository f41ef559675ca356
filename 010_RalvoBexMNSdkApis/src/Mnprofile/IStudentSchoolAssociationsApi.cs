/*
 * Declares the contract a client must meet for studentSchoolAssociations resources. It covers
 * single-item delete, read, create and update by id, a list query with many optional filters, and
 * two change-tracking queries typed as tracked deletes and tracked key changes. Every synchronous
 * member has an async twin with the same parameters and defaults, and each result is also offered
 * wrapped in ApiResponse through the WithHttpInfo forms.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on studentSchoolAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required; ifMatch defaults to null. The void return hides the status, which only
        /// the WithHttpInfo form exposes.
        /// </summary>
        void DeletestudentSchoolAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletestudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The change-tracking queries take only paging, the change-version bounds, totalCount and
        /// snapshotIdentifier, with no field filters.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sixteen parameters, all nullable and defaulting to null. The id here is an optional
        /// filter, distinct from the required id of GetStudentSchoolAssociationsById. The three
        /// descriptor strings sit next to each other, so positional calls can swap them unnoticed;
        /// named arguments avoid this.
        /// </summary>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null, and the result
        /// is a single RalvoBexStudentSchoolAssociation.
        /// </summary>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch.
        /// </summary>
        void PoststudentSchoolAssociation (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        ApiResponse<Object> PoststudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Update takes the id separately from the model, plus an optional ifMatch defaulting to
        /// null.
        /// </summary>
        void PutstudentSchoolAssociation (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentSchoolAssociationWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async region mirrors each synchronous signature. Void methods become Task and the
        /// others become Task&lt;T&gt; of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentSchoolAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query keeps the sixteen-parameter order of the synchronous one, including
        /// the optional id filter near the end.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentSchoolAssociationAsync (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// The async update keeps id, model and ifMatch in the synchronous order.
        /// </summary>
        System.Threading.Tasks.Task PutstudentSchoolAssociationAsync (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
