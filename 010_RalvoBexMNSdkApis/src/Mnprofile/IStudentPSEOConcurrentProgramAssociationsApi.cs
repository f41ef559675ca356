/*
 * Declares the contract a client must meet for studentPSEOConcurrentProgramAssociations resources.
 * It covers delete, read, create and update of one item by id, a filtered and paged list query,
 * and two change-tracking queries whose results are typed as tracked deletes and tracked key
 * changes. Every synchronous member has an async twin with the same parameters and defaults.
 * Callers pick a WithHttpInfo form when they need the ApiResponse wrapper instead of the bare
 * result.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on studentPSEOConcurrentProgramAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentPSEOConcurrentProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is the only argument without a default; ifMatch defaults to null, so a caller can
        /// omit the precondition. The void return hands nothing back, so a caller who needs the
        /// status uses the WithHttpInfo form.
        /// </summary>
        void DeletestudentPSEOConcurrentProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletestudentPSEOConcurrentProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Both change-tracking queries accept only paging, the two change-version bounds,
        /// totalCount and snapshotIdentifier; unlike the list query they take no field filters.
        /// </summary>
        List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete> DeletesStudentPSEOConcurrentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>> DeletesStudentPSEOConcurrentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All twelve parameters are nullable with null defaults, so any subset can be passed by
        /// name. The four trailing strings (programName, programTypeDescriptor, studentUniqueId,
        /// snapshotIdentifier) share one type, as do the two int? ids, so positional calls can swap
        /// them without a compile error.
        /// </summary>
        List<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null. The result is a
        /// single MnStudentPSEOConcurrentProgramAssociation rather than a list.
        /// </summary>
        MnStudentPSEOConcurrentProgramAssociation GetStudentPSEOConcurrentProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange> KeyChangesStudentPSEOConcurrentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>> KeyChangesStudentPSEOConcurrentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model: no id and no ifMatch. The update below also takes the id
        /// and an optional ifMatch.
        /// </summary>
        void PoststudentPSEOConcurrentProgramAssociation (MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation);
        /// <summary>
        /// The result type is ApiResponse&lt;Object&gt;, so this contract promises no typed body
        /// for a create.
        /// </summary>
        ApiResponse<Object> PoststudentPSEOConcurrentProgramAssociationWithHttpInfo (MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation);
        void PutstudentPSEOConcurrentProgramAssociation (string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentPSEOConcurrentProgramAssociationWithHttpInfo (string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// This region repeats each synchronous signature with the same parameters and defaults.
        /// Void methods become Task, and the others become Task&lt;T&gt; of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentPSEOConcurrentProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentPSEOConcurrentProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>> DeletesStudentPSEOConcurrentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>>> DeletesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query keeps the same twelve-parameter order as the synchronous one, so
        /// the same named-argument advice applies.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>>> GetStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>> KeyChangesStudentPSEOConcurrentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>>> KeyChangesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentPSEOConcurrentProgramAssociationAsync (MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo (MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation);
        /// <summary>
        /// The async update keeps id, model and ifMatch in the same order as the synchronous
        /// update.
        /// </summary>
        System.Threading.Tasks.Task PutstudentPSEOConcurrentProgramAssociationAsync (string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo (string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
