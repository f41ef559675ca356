/*
 * Declares the members that a client for StudentADSISProgramAssociation resources must provide, on
 * top of IApiAccessor. There are seven operations: a deletes listing, delete by id, a filtered
 * listing, read by id, a key-changes listing, create and replace. Each one comes in four forms:
 * plain, WithHttpInfo, Async and AsyncWithHttpInfo, which makes twenty-eight members. Optional
 * parameters default to null here, and those defaults apply whenever a call goes through this
 * interface, whatever defaults the implementing class declares.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// The operations of StudentADSISProgramAssociationsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IStudentADSISProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Every paging, change-version and count argument is nullable and defaults to null, so a
        /// bare call passes no values. In StudentSchoolAssociationsApi in this document, arguments
        /// with these names are sent only when they are not null, and snapshotIdentifier goes as a
        /// header rather than a query value.
        /// </summary>
        List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete> DeletesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The WithHttpInfo form returns an ApiResponse, so the caller can read the status code and
        /// headers as well as the list that the plain form returns.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>> DeletesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task-returning forms take the same arguments as the sync ones. None of the
        /// signatures here accepts a CancellationToken, so a running call cannot be cancelled
        /// through this interface.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>> DeletesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>>> DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required and ifMatch is optional. The plain form returns void, so the status of a
        /// delete can only be seen through the WithHttpInfo form, whose ApiResponse is typed
        /// object.
        /// </summary>
        void DeletestudentADSISProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeletestudentADSISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeletestudentADSISProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The widest signature here. Besides paging, change versions, totalCount and
        /// snapshotIdentifier, it takes six nullable filters, from beginDate through
        /// studentUniqueId, all in one positional order that callers must respect.
        /// </summary>
        List<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentADSISProgramAssociationReadable>>> GetStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one record by id. ifNoneMatch and snapshotIdentifier are both optional strings
        /// that follow it, so a caller supplying only the second one needs named arguments.
        /// </summary>
        MnStudentADSISProgramAssociationReadable GetStudentADSISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as the deletes listing but returns KeyChange records
        /// instead of Delete records.
        /// </summary>
        List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange> KeyChangesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>> KeyChangesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>> KeyChangesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>>> KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the Writable model type, which differs from the Readable type the reads
        /// return. It has no id argument.
        /// </summary>
        void PoststudentADSISProgramAssociation(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation);
        ApiResponse<object> PoststudentADSISProgramAssociationWithHttpInfo(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation);
        System.Threading.Tasks.Task PoststudentADSISProgramAssociationAsync(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentADSISProgramAssociationAsyncWithHttpInfo(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation);
        /// <summary>
        /// Replace needs both the id and a Writable body, and ifMatch is optional. As with delete
        /// and create, the plain forms return void or a bare Task.
        /// </summary>
        void PutstudentADSISProgramAssociation(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutstudentADSISProgramAssociationWithHttpInfo(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task PutstudentADSISProgramAssociationAsync(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentADSISProgramAssociationAsyncWithHttpInfo(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null);
    }
}
