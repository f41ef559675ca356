/*
 * Declares the client contract for NeStudentEarlyLearningProgramAssociation records and their
 * delete and key-change tracking entries. It follows the same four-way pattern: blocking and
 * Task-based forms, each with and without the ApiResponse wrapper. System is imported because the
 * listing filters include a nullable DateTime. The listing filter list here is longer than the
 * paging set, with thirteen optional parameters, so named arguments matter more when calling it.
 */
using System;
using System.Collections.Generic;

using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementations must also satisfy IApiAccessor, and each new operation declared here must be
    /// added in every implementing class.
    /// </summary>
    public interface IStudentEarlyLearningProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional with a null default; the method returns
        /// nothing, so a caller who needs the response details must use the WithHttpInfo form.
        /// </summary>
        void DeleteStudentEarlyLearningProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Only paging, change-version bounds, totalCount and snapshotIdentifier are accepted; the
        /// record filters of the main listing are not available for deletes.
        /// </summary>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete> DeletesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// beginDate is DateTime? rather than a string, so the caller passes a date value and
        /// leaves its text form to the implementation; the other filters are ints or strings, and
        /// snapshotIdentifier comes last, after earlyLearningSettingDescriptor.
        /// </summary>
        List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record fetch by id; both optional strings default to null, and snapshotIdentifier
        /// sits third, after ifNoneMatch.
        /// </summary>
        NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as the deletes listing and returns the KeyChange
        /// tracked-change list instead.
        /// </summary>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange> KeyChangesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record object, with no separate id argument.
        /// </summary>
        void PostStudentEarlyLearningProgramAssociation (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        ApiResponse<object> PostStudentEarlyLearningProgramAssociationWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        /// <summary>
        /// Update takes the id, then the record, then an optional ifMatch; swapping the first two
        /// arguments is a compile error because the types differ.
        /// </summary>
        void PutStudentEarlyLearningProgramAssociation (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentEarlyLearningProgramAssociationWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Each Async member below has the same parameters and defaults as its blocking
        /// counterpart, with its return type wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEarlyLearningProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>> DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The thirteen-parameter async listing keeps the synchronous order exactly, for example
        /// beginDate in sixth position and educationOrganizationId in seventh.
        /// </summary>
        System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;NeStudentEarlyLearningProgramAssociation&gt;, so the record is available
        /// only after the task is awaited.
        /// </summary>
        System.Threading.Tasks.Task<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>> KeyChangesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentEarlyLearningProgramAssociationAsync (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        /// <summary>
        /// The async Put returns a plain Task; the AsyncWithHttpInfo variant that follows it adds
        /// the ApiResponse&lt;object&gt; result.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEarlyLearningProgramAssociationAsync (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
    }
}
