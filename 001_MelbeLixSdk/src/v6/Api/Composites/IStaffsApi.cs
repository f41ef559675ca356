/*
 * Declares the client contract for staff records. It covers seven operations: delete one by id,
 * list deletion entries, query with filters, read one by id, list key-change entries, create, and
 * replace. Each operation comes in four shapes. The plain method yields only the payload, or
 * nothing for delete, create and replace. Its WithHttpInfo twin yields an ApiResponse wrapping
 * that payload, typed ApiResponse<object> where the plain form is void, and the Async pair returns
 * Tasks of those same two results. Implementers must also satisfy IApiAccessor, and the interface
 * itself fixes no shared state or call order.
 */
using System;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Optional parameters default to null, and C# compiles those defaults into every call site.
    /// Changing a default, or the order of optional parameters, therefore silently changes or
    /// breaks callers that pass arguments by position. The four shapes of each operation share one
    /// parameter list and should change together.
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch is null when omitted. Callers that need the response
        /// wrapper instead of nothing use DeleteStaffByIdWithHttpInfo, which returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteStaffById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexStaffDelete entries, not staff models. Its parameters are
        /// int? offset and limit, a long? min/max change-version window and a bool? totalCount
        /// flag, the same ones that open GetStaffs and make up all of KeyChangesStaffs.
        /// snapshotIdentifier comes last here, as in every query method.
        /// </summary>
        List<TrackedChangesRalvoBexStaffDelete> DeletesStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffDelete>> DeletesStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All 26 parameters are optional, so a caller filtering on one field should pass it by
        /// name, for example GetStaffs(limit: 25, lastSurname: value), rather than positionally
        /// through the eighteen that precede it. Types follow the field: birthDate is DateTime?,
        /// the teacher and ethnicity flags are bool?, and both years-of-experience filters are
        /// double?, which allows fractional values such as 2.5.
        /// </summary>
        List<RalvoBexStaff> GetStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adding or removing a staff filter means editing this declaration, GetStaffs and both
        /// GetStaffsAsync forms identically, plus every implementation.
        /// </summary>
        ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one staff record by string id and returns it directly, not in a list; ifNoneMatch
        /// and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexStaff GetStaffsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as DeletesStaffs, but the entries are
        /// TrackedChangesRalvoBexStaffKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexStaffKeyChange> KeyChangesStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>> KeyChangesStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the staff body; unlike PutStaff, there is no separate id argument and
        /// no ifMatch.
        /// </summary>
        void PostStaff(RalvoBexStaff staff);
        ApiResponse<object> PostStaffWithHttpInfo(RalvoBexStaff staff);
        /// <summary>
        /// Replace identifies the target by the id argument, passed apart from the staff body, and
        /// accepts an optional ifMatch like the delete method.
        /// </summary>
        void PutStaff(string id, RalvoBexStaff staff, string ifMatch = null);
        ApiResponse<object> PutStaffWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null);
        /// <summary>
        /// Each Task-returning method below mirrors the synchronous method of the same base name
        /// with identical parameters, and the non-generic Task forms pair with the void methods. In
        /// these names, Async comes before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffDelete>> DeletesStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffDelete>>> DeletesStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStaff>> GetStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaff>>> GetStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string oldEthnicityDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaff> GetStaffsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffKeyChange>> KeyChangesStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffKeyChange>>> KeyChangesStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffAsync(RalvoBexStaff staff);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffAsyncWithHttpInfo(RalvoBexStaff staff);
        System.Threading.Tasks.Task PutStaffAsync(string id, RalvoBexStaff staff, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffAsyncWithHttpInfo(string id, RalvoBexStaff staff, string ifMatch = null);
    }
}
