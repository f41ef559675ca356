/*
 * Declares the client contract for student 504-plan program association records: paged listing,
 * fetching by id, creating, replacing, deleting, and reading tracked deletes and key changes. Each
 * operation appears four times: a synchronous call returning the bare model, a WithHttpInfo call
 * returning the same model inside ApiResponse, and Task-returning Async forms of both. Reads
 * produce the Readable model type while Post and Put take the Writable type, so a record fetched
 * here cannot be handed straight back to Put without conversion. Implementers must also satisfy
 * IApiAccessor.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Callers that depend on this interface rather than a concrete class can substitute a stub in
    /// tests, as long as the stub also meets IApiAccessor.
    /// </summary>
    public interface IStudentSection504PlanProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Every parameter defaults to null, so a caller names only what it sets, for example
        /// DeletesStudentSection504PlanProgramAssociations(minChangeVersion: 100, limit: 25); the
        /// result is a list of TrackedChanges delete entries, not full association records.
        /// </summary>
        List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableDelete> DeletesStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same query as the plain call but returns the list inside ApiResponse, for
        /// callers that need what that wrapper carries beyond the list itself.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableDelete>> DeletesStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns void, so a successful call gives nothing to inspect; only id is required, and
        /// ifMatch stays null unless the caller passes one.
        /// </summary>
        void DeletestudentSection504PlanProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;object&gt; is the whole result because a delete has no model body to
        /// return.
        /// </summary>
        ApiResponse<object> DeletestudentSection504PlanProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// beginDate through studentUniqueId are optional filters added to the paging and
        /// change-version parameters; snapshotIdentifier comes last, so a positional caller must
        /// supply all eleven earlier arguments to reach it, which is why named arguments are the
        /// practical way to call this.
        /// </summary>
        List<MnStudentSection504PlanProgramAssociationReadable> GetStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentSection504PlanProgramAssociationReadable>> GetStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The optional second parameter here is ifNoneMatch, whereas Delete and Put take ifMatch,
        /// so a string meant for one of those calls will not line up when passed positionally to
        /// this one.
        /// </summary>
        MnStudentSection504PlanProgramAssociationReadable GetStudentSection504PlanProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentSection504PlanProgramAssociationReadable> GetStudentSection504PlanProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares the Deletes parameter list exactly but yields KeyChange entries, so code that
        /// walks a change-version window can call both with the same arguments.
        /// </summary>
        List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableKeyChange> KeyChangesStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the Writable body with no id, unlike Put, whose id is a separate first
        /// argument.
        /// </summary>
        void PoststudentSection504PlanProgramAssociation(MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation);
        ApiResponse<object> PoststudentSection504PlanProgramAssociationWithHttpInfo(MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation);

        /// <summary>
        /// id is required and comes before the body; ifMatch is optional and comes last.
        /// </summary>
        void PutstudentSection504PlanProgramAssociation(string id, MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutstudentSection504PlanProgramAssociationWithHttpInfo(string id, MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The Async members mirror the synchronous ones one for one with identical parameter lists
        /// and defaults; Task&lt;T&gt; replaces each return value and plain Task replaces void.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableDelete>> DeletesStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableDelete>>> DeletesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task DeletestudentSection504PlanProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentSection504PlanProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Like the synchronous list query, the async form has twelve parameters, with
        /// snapshotIdentifier last.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentSection504PlanProgramAssociationReadable>> GetStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentSection504PlanProgramAssociationReadable>>> GetStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<MnStudentSection504PlanProgramAssociationReadable> GetStudentSection504PlanProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentSection504PlanProgramAssociationReadable>> GetStudentSection504PlanProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationReadableKeyChange>>> KeyChangesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Posting asynchronously yields a plain Task, so an awaiting caller receives no value
        /// unless it uses the WithHttpInfo form below.
        /// </summary>
        System.Threading.Tasks.Task PoststudentSection504PlanProgramAssociationAsync(MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentSection504PlanProgramAssociationAsyncWithHttpInfo(MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation);

        System.Threading.Tasks.Task PutstudentSection504PlanProgramAssociationAsync(string id, MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentSection504PlanProgramAssociationAsyncWithHttpInfo(string id, MnStudentSection504PlanProgramAssociationWritable studentSection504PlanProgramAssociation, string ifMatch = null);
    }
}
