/*
 * Declares the client contract for a second resource collection, with the same shape as the
 * screening interface. It covers removing one record by id, change-window queries for deletions
 * and key changes, a filtered list query, a read by id, and create and replace calls. Every
 * operation has a synchronous and a Task-returning form, each either bare or wrapped in
 * ApiResponse. The difference is the list query's filters, which here add calendarCode, schoolId,
 * schoolYear and programSectionDescriptor. Arguments after the required id or model all default to
 * null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Any implementer has to supply all twenty-eight members plus what IApiAccessor declares, so a
    /// new member here must be added to every implementing class at the same time.
    /// </summary>
    public interface IStudentEarlyEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Required id, optional ifMatch. The null default holds only for calls made through this
        /// interface type, not through an implementing class that states its own default.
        /// </summary>
        void DeleteStudentEarlyEducationProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns void, which makes it the
        /// synchronous route to a result object for a delete.
        /// </summary>
        ApiResponse<Object> DeleteStudentEarlyEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, the two version bounds are long?, and totalCount is bool?.
        /// All start as null, so unset is distinct from zero or false. Pass snapshotIdentifier by
        /// name if it is the only value needed.
        /// </summary>
        List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete> DeletesStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>> DeletesStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sixteen optional parameters; snapshotIdentifier stays last and the four filters specific
        /// to this collection sit just before it. schoolId and schoolYear are int? while
        /// calendarCode is a string. A positional call such as (0, 50) sets only offset and limit,
        /// so use named arguments for filters.
        /// </summary>
        List<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same sixteen parameters in the same order as the plain list query, so both signatures
        /// must change together.
        /// </summary>
        ApiResponse<List<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required. Passing neither ifNoneMatch nor snapshotIdentifier leaves both
        /// null, and the result is a single model, not a list.
        /// </summary>
        MnStudentEarlyEducationProgramAssociation GetStudentEarlyEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six-parameter list as the deletes query above; only the element type of the
        /// returned list, the KeyChange type, differs.
        /// </summary>
        List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange> KeyChangesStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>> KeyChangesStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts just the model, with no id or ifMatch, and returns void. Use the WithHttpInfo
        /// form below when a result object is needed.
        /// </summary>
        void PostStudentEarlyEducationProgramAssociation(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation);
        ApiResponse<Object> PostStudentEarlyEducationProgramAssociationWithHttpInfo(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation);
        /// <summary>
        /// Requires an id and the model, with ifMatch last and optional. Both strings can be
        /// swapped positionally without a compile error.
        /// </summary>
        void PutStudentEarlyEducationProgramAssociation(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEarlyEducationProgramAssociationWithHttpInfo(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members repeat the synchronous parameter lists one for one. Void operations
        /// become Task, and none accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEarlyEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEarlyEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>> DeletesStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>>> DeletesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same List type as the synchronous list query, with the same
        /// sixteen parameters.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentEarlyEducationProgramAssociation>>> GetStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the synchronous read by id, only id is required and the awaited value is a single
        /// model.
        /// </summary>
        System.Threading.Tasks.Task<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>> KeyChangesStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>>> KeyChangesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task, so the awaited call yields no value; its AsyncWithHttpInfo twin
        /// returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEarlyEducationProgramAssociationAsync(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEarlyEducationProgramAssociationAsyncWithHttpInfo(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation);
        /// <summary>
        /// Same argument order as the synchronous put: id, model, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEarlyEducationProgramAssociationAsync(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEarlyEducationProgramAssociationAsyncWithHttpInfo(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
