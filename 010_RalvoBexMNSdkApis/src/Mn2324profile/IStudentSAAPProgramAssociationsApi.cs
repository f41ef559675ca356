/*
 * Declares the client contract for student SAAP program association records, with the same set of
 * operations as the parent-association interface: list, fetch by id, create, replace, delete by
 * id, and paged feeds of deleted and key-changed records. Each operation has a synchronous payload
 * form, a WithHttpInfo form returning ApiResponse, and async Task versions of both. Reads return
 * Mn-prefixed Readable models, and writes take MnStudentSAAPProgramAssociationWritable. The list
 * query has the widest filter set in this document, mixing dates, integers, strings, booleans and
 * a double.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Like the parent-association interface, it extends IApiAccessor and adds only method
    /// signatures.
    /// </summary>
    public interface IStudentSAAPProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Reads deletions rather than performing them: the result is a list of Delete
        /// tracked-change records, bounded by minChangeVersion and maxChangeVersion and paged by
        /// offset and limit.
        /// </summary>
        List<TrackedChangesMnStudentSAAPProgramAssociationReadableDelete> DeletesStudentSAAPProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List< TrackedChangesMnStudentSAAPProgramAssociationReadableDelete >> DeletesStudentSAAPProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Removes one record by id. ifMatch defaults to null, so callers may leave it out.
        /// </summary>
        void DeletestudentSAAPProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletestudentSAAPProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes fifteen parameters, all optional. Many share a type (two int? organization ids,
        /// two bool? indicators, several strings), so passing them by name avoids filtering on the
        /// wrong field by mistake.
        /// </summary>
        List<MnStudentSAAPProgramAssociationReadable> GetStudentSAAPProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? independentStudyIndicator = null, bool? saapConcurrentIndicator = null, double? saapCredits = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filter list as the call above and returns the list inside ApiResponse.
        /// </summary>
        ApiResponse<List< MnStudentSAAPProgramAssociationReadable >> GetStudentSAAPProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? independentStudyIndicator = null, bool? saapConcurrentIndicator = null, double? saapCredits = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id. ifNoneMatch is named after the HTTP If-None-Match header, and
        /// snapshotIdentifier matches the option offered on the list reads.
        /// </summary>
        MnStudentSAAPProgramAssociationReadable GetStudentSAAPProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentSAAPProgramAssociationReadable> GetStudentSAAPProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the KeyChange feed. Its parameters match the Deletes feed, so both can share
        /// paging and version-window values.
        /// </summary>
        List<TrackedChangesMnStudentSAAPProgramAssociationReadableKeyChange> KeyChangesStudentSAAPProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List< TrackedChangesMnStudentSAAPProgramAssociationReadableKeyChange >> KeyChangesStudentSAAPProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the Writable model, with no id and no returned record, unlike Put,
        /// which requires an id.
        /// </summary>
        void PoststudentSAAPProgramAssociation (MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation);
        ApiResponse<Object> PoststudentSAAPProgramAssociationWithHttpInfo (MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation);
        /// <summary>
        /// Replaces the record named by id with the supplied Writable body. As on delete, ifMatch
        /// is optional here.
        /// </summary>
        void PutstudentSAAPProgramAssociation (string id, MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentSAAPProgramAssociationWithHttpInfo (string id, MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat each synchronous signature, returning Task or
        /// Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationReadableDelete>> DeletesStudentSAAPProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationReadableDelete>>> DeletesStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task DeletestudentSAAPProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSAAPProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The async list read takes the same fifteen optional parameters, so a filter added to one
        /// form has to be added to all four list signatures to keep them aligned.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentSAAPProgramAssociationReadable>> GetStudentSAAPProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? independentStudyIndicator = null, bool? saapConcurrentIndicator = null, double? saapCredits = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentSAAPProgramAssociationReadable>>> GetStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? independentStudyIndicator = null, bool? saapConcurrentIndicator = null, double? saapCredits = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentSAAPProgramAssociationReadable> GetStudentSAAPProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentSAAPProgramAssociationReadable>> GetStudentSAAPProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async KeyChange feed takes the same window and paging inputs as the async Deletes
        /// feed.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationReadableKeyChange>> KeyChangesStudentSAAPProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationReadableKeyChange>>> KeyChangesStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task: the async create yields no value, mirroring the void
        /// synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PoststudentSAAPProgramAssociationAsync (MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSAAPProgramAssociationAsyncWithHttpInfo (MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation);
        System.Threading.Tasks.Task PutstudentSAAPProgramAssociationAsync (string id, MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The async replace with ApiResponse&lt;Object&gt; is the only async update form that
        /// exposes response details.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSAAPProgramAssociationAsyncWithHttpInfo (string id, MnStudentSAAPProgramAssociationWritable studentSAAPProgramAssociation, string ifMatch = null);
    }
}
