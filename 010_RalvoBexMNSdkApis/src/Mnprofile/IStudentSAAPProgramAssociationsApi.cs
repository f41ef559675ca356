/*
 * Declares the client contract for student SAAP program association records. It has seven
 * operations, each in plain, WithHttpInfo, Async and AsyncWithHttpInfo shapes, for twenty-eight
 * members in all. The argument layout matches the PSEO association contract, down to the shared
 * program filters. Its list query instead ends with three SAAP-specific filters: two nullable
 * booleans and a nullable double. Read operations accept an optional snapshotIdentifier, and write
 * operations do not.
 */
using System;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client; 
using RalvoBex.MN.Sdk.Models.Resources; 
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Any implementing class must provide every sync and async member. Adding a filter to the list
    /// query means editing four signatures here.
    /// </summary>
    public interface IStudentSAAPProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns tracked-change records of deletions, not live associations. Note that its name
        /// differs only by casing and plural form from the single delete below.
        /// </summary>
        List<TrackedChangesMnStudentSAAPProgramAssociationDelete> DeletesStudentSAAPProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Same query, returned inside ApiResponse rather than as a bare list.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>> DeletesStudentSAAPProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Void delete of one record by id, with optional ifMatch.
        /// </summary>
        void DeletestudentSAAPProgramAssociationById (string id, string ifMatch= null);
        /// <summary>
        /// Typed as ApiResponse of Object, so no model comes back, only the wrapper.
        /// </summary>
        ApiResponse<Object> DeletestudentSAAPProgramAssociationByIdWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Takes fifteen arguments in a fixed order. independentStudyIndicator and
        /// saapConcurrentIndicator are nullable booleans, so each has three states: null leaves the
        /// filter unset, while false is a real value. saapCredits is a nullable double, and null
        /// likewise leaves it unset.
        /// </summary>
        List<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null);
        ApiResponse<List<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null);
        /// <summary>
        /// Reads one record by id. ifNoneMatch is the only conditional argument on reads.
        /// </summary>
        MnStudentSAAPProgramAssociation GetStudentSAAPProgramAssociationsById (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        ApiResponse<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        /// <summary>
        /// Key-change listing, taking the six paging and change-version arguments and no field
        /// filters.
        /// </summary>
        List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange> KeyChangesStudentSAAPProgramAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>> KeyChangesStudentSAAPProgramAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Create takes the model alone, with no id, ifMatch or snapshotIdentifier.
        /// </summary>
        void PoststudentSAAPProgramAssociation (MnStudentSAAPProgramAssociation studentSAAPProgramAssociation);
        ApiResponse<Object> PoststudentSAAPProgramAssociationWithHttpInfo (MnStudentSAAPProgramAssociation studentSAAPProgramAssociation);
        /// <summary>
        /// Update takes id, then model, then an optional ifMatch.
        /// </summary>
        void PutstudentSAAPProgramAssociation (string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null);
        ApiResponse<Object> PutstudentSAAPProgramAssociationWithHttpInfo (string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null);
        /// <summary>
        /// The async half repeats each sync signature with a Task return. Parameter order and
        /// defaults must match the sync counterparts.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>> DeletesStudentSAAPProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>>> DeletesStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Returns a non-generic Task, matching the void sync delete.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentSAAPProgramAssociationByIdAsync (string id, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSAAPProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Same fifteen arguments in the same order as the sync list query, including the three
        /// SAAP-specific filters at the end.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentSAAPProgramAssociation>>> GetStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null);
        /// <summary>
        /// Async by-id read with the same optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociationsByIdAsync (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        /// <summary>
        /// Async key-change listing with the same six arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>> KeyChangesStudentSAAPProgramAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>>> KeyChangesStudentSAAPProgramAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Bare Task with no payload. Use the AsyncWithHttpInfo form below for the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PoststudentSAAPProgramAssociationAsync (MnStudentSAAPProgramAssociation studentSAAPProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSAAPProgramAssociationAsyncWithHttpInfo (MnStudentSAAPProgramAssociation studentSAAPProgramAssociation);
        /// <summary>
        /// Async update taking id, model and optional ifMatch in the sync order.
        /// </summary>
        System.Threading.Tasks.Task PutstudentSAAPProgramAssociationAsync (string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSAAPProgramAssociationAsyncWithHttpInfo (string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null);
    }
}
