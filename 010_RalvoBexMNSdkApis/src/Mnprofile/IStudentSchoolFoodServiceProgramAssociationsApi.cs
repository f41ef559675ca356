/*
 * Declares the contract a client must meet for studentSchoolFoodServiceProgramAssociations
 * resources. It offers single-item delete, read, create and update by id, a list query filtered by
 * program and student fields plus a direct-certification flag, and two change-tracking queries
 * typed as tracked deletes and tracked key changes. Each synchronous member is paired with an
 * async one that takes the same parameters. Each result is also offered wrapped in ApiResponse
 * through the WithHttpInfo forms, for callers who need more than the bare result.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on studentSchoolFoodServiceProgramAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch optional. The void return discards any status; the
        /// WithHttpInfo form below returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeletestudentSchoolFoodServiceProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletestudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Only paging, change-version bounds, totalCount and snapshotIdentifier are accepted here;
        /// there are no field filters on the change-tracking queries.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete> DeletesStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirteen nullable parameters, each defaulting to null. directCertification is bool?, so
        /// null stays distinct from false. It sits just before snapshotIdentifier, which makes
        /// snapshotIdentifier the thirteenth argument. The run of string filters can be swapped
        /// silently in positional calls, so named arguments are the safer way to call this.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null, and a single
        /// model is returned.
        /// </summary>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change query has the same parameter set as the deletes query; only the element
        /// type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange> KeyChangesStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the model, with no id or precondition argument.
        /// </summary>
        void PoststudentSchoolFoodServiceProgramAssociation (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        ApiResponse<Object> PoststudentSchoolFoodServiceProgramAssociationWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Update takes the id separately from the model and an optional ifMatch.
        /// </summary>
        void PutstudentSchoolFoodServiceProgramAssociation (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentSchoolFoodServiceProgramAssociationWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async region repeats the synchronous signatures with unchanged parameters and
        /// defaults. Void becomes Task, and other results become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentSchoolFoodServiceProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query keeps directCertification in the same position, before
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentSchoolFoodServiceProgramAssociationAsync (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// The async update keeps the synchronous order of id, model and ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutstudentSchoolFoodServiceProgramAssociationAsync (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
