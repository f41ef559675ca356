/*
 * Declares the client contract for the student early learning program association resource, split
 * into a synchronous region and an asynchronous region that match operation for operation. Each
 * operation comes as a pair: a plain method that yields only the payload or nothing, and a
 * WithHttpInfo twin that wraps the same result type in ApiResponse. The operations cover delete by
 * id, read by id, a filtered list query, create with Post, replace by id with Put, and two
 * change-tracking reads, one for deletions and one for key changes. The interface holds no state
 * and sets no order of calls. Every parameter except id and the record body defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Because this extends IApiAccessor, a class implementing it must also provide every member of
    /// that interface.
    /// </summary>
    public interface IStudentEarlyLearningProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller that needs status or headers must use the WithHttpInfo twin
        /// below; id has no default and must always be passed, while ifMatch defaults to null.
        /// </summary>
        void DeleteStudentEarlyLearningProgramAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Same delete, but the result is ApiResponse&lt;object&gt;: no model type is declared for
        /// the delete result, so the generic argument is object.
        /// </summary>
        ApiResponse<object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns deleted-record entries. offset and limit are int?, while minChangeVersion and
        /// maxChangeVersion are long?, so the version window can go beyond int range; all six
        /// parameters are nullable and default to null.
        /// </summary>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete> DeletesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The filter set is wider than on the change-tracking reads: after the same five paging
        /// and version parameters come the association's own fields (beginDate, two organization
        /// ids, program name and type, student id, setting descriptor), with snapshotIdentifier
        /// last. Several neighbours share string or int?, so a positional call that skips one still
        /// compiles but binds later values to the wrong parameters; pass them by name.
        /// </summary>
        List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);

        ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);

        /// <summary>
        /// Single-record read keyed by the required id; ifNoneMatch and snapshotIdentifier are
        /// optional and default to null.
        /// </summary>
        NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes exactly the same six parameters as the deletes read above but returns key-change
        /// entries, so both can be read over one change-version window.
        /// </summary>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange> KeyChangesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the record, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostStudentEarlyLearningProgramAssociation(NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        ApiResponse<object> PostStudentEarlyLearningProgramAssociationWithHttpInfo(NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        /// <summary>
        /// Replace takes arguments in the order id, record, then the optional ifMatch; id and the
        /// record have no defaults.
        /// </summary>
        void PutStudentEarlyLearningProgramAssociation(string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        ApiResponse<object> PutStudentEarlyLearningProgramAssociationWithHttpInfo(string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats each synchronous operation with identical parameters and
        /// defaults; a void method becomes Task, and a value-returning one becomes Task&lt;T&gt; of
        /// the same type.
        /// </summary>
        Task DeleteStudentEarlyLearningProgramAssociationByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>> DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The positional-order caution on the synchronous list query applies here unchanged, since
        /// the thirteen parameters are identical.
        /// </summary>
        Task<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);

        Task<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>> KeyChangesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostStudentEarlyLearningProgramAssociationAsync(NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        Task<ApiResponse<object>> PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        /// <summary>
        /// Parameter order and defaults match the synchronous Put: id, record, then the optional
        /// ifMatch.
        /// </summary>
        Task PutStudentEarlyLearningProgramAssociationAsync(string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        Task<ApiResponse<object>> PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
