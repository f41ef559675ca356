/*
 * Declares the client contract for student PSEO program association records. It has seven
 * operations: list deleted records, delete one by id, list with filters, fetch one by id, list key
 * changes, create, and update by id. Each operation comes in four shapes. The plain shape returns
 * the model or nothing, and WithHttpInfo returns the same result inside ApiResponse. The Async
 * pair returns those two results inside a Task. Every query argument is nullable and defaults to
 * null, so callers pass only the filters they need, while id and the model are always required.
 */
using System;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client; 
using RalvoBex.MN.Sdk.Models.Resources; 
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Any class implementing this interface must supply all twenty-eight members. Adding an
    /// operation therefore means adding four signatures here and implementing each of them.
    /// </summary>
    public interface IStudentPSEOProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns tracked-change records of deleted associations, not the associations themselves.
        /// The name differs from the single-record delete below only by "Deletes" versus
        /// "Deletestudent", so check the casing when calling.
        /// </summary>
        List<TrackedChangesMnStudentPSEOProgramAssociationDelete> DeletesStudentPSEOProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Same query as the method above. Use this form when the caller needs the ApiResponse
        /// wrapper, since the plain form's return type holds only the list.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>> DeletesStudentPSEOProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Returns nothing, so a caller that needs to inspect the outcome of the delete uses the
        /// WithHttpInfo form instead. ifMatch is optional.
        /// </summary>
        void DeletestudentPSEOProgramAssociationById (string id, string ifMatch= null);
        /// <summary>
        /// The payload type is Object, so nothing typed comes back beyond the wrapper itself.
        /// </summary>
        ApiResponse<Object> DeletestudentPSEOProgramAssociationByIdWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Takes thirteen arguments in a fixed order that positional callers rely on.
        /// pseoHighSchoolHours is the one filter specific to this association type. beginDate is a
        /// nullable DateTime, so leaving it null is distinct from passing DateTime.MinValue.
        /// </summary>
        List<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null);
        ApiResponse<List<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null);
        /// <summary>
        /// Fetches one record by its id. ifNoneMatch appears only on this read, while ifMatch
        /// appears only on the delete-by-id and update methods.
        /// </summary>
        MnStudentPSEOProgramAssociation GetStudentPSEOProgramAssociationsById (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        ApiResponse<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the deletes query but returns
        /// key-change records. Unlike the general list, it accepts no field filters.
        /// </summary>
        List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange> KeyChangesStudentPSEOProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>> KeyChangesStudentPSEOProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Takes only the model. There is no id parameter and no ifMatch, and like the other writes
        /// it accepts no snapshotIdentifier.
        /// </summary>
        void PoststudentPSEOProgramAssociation (MnStudentPSEOProgramAssociation studentPSEOProgramAssociation);
        ApiResponse<Object> PoststudentPSEOProgramAssociationWithHttpInfo (MnStudentPSEOProgramAssociation studentPSEOProgramAssociation);
        /// <summary>
        /// Addresses the record by id separately from the model body. ifMatch is optional.
        /// </summary>
        void PutstudentPSEOProgramAssociation (string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null);
        ApiResponse<Object> PutstudentPSEOProgramAssociationWithHttpInfo (string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null);
        /// <summary>
        /// The async members mirror the sync ones one for one, with identical parameters and
        /// defaults, so a change to any sync signature needs the same change here.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>> DeletesStudentPSEOProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>>> DeletesStudentPSEOProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Returns a non-generic Task, matching the void sync delete. Await it to observe
        /// completion or failure.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentPSEOProgramAssociationByIdAsync (string id, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentPSEOProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Takes the same thirteen arguments in the same order as the sync list query.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentPSEOProgramAssociation>>> GetStudentPSEOProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null);
        /// <summary>
        /// Async counterpart of the by-id read, with the same optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociationsByIdAsync (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>> KeyChangesStudentPSEOProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>>> KeyChangesStudentPSEOProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Like the sync create, returns a bare Task. Only the AsyncWithHttpInfo form below yields
        /// the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PoststudentPSEOProgramAssociationAsync (MnStudentPSEOProgramAssociation studentPSEOProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentPSEOProgramAssociationAsyncWithHttpInfo (MnStudentPSEOProgramAssociation studentPSEOProgramAssociation);
        /// <summary>
        /// Async update with the same id, model, ifMatch order as the sync form.
        /// </summary>
        System.Threading.Tasks.Task PutstudentPSEOProgramAssociationAsync (string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentPSEOProgramAssociationAsyncWithHttpInfo (string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null);
    }
}
