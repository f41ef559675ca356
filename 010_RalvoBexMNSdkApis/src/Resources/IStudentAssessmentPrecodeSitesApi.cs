/*
 * Declares the contract for working with MnStudentAssessmentPrecodeSite resources: deleting one by
 * id, reading a filtered list or a single record, reading lists of tracked deletes and key
 * changes, and creating or replacing a record. Every operation is declared four times: a plain
 * blocking call, a blocking WithHttpInfo call that returns its result wrapped in ApiResponse, and
 * the Task-returning Async counterparts of both. All arguments other than id and the resource body
 * default to null, so callers may leave out any filter or header value.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Any implementation must provide all 28 members declared here in addition to whatever
    /// IApiAccessor requires.
    /// </summary>
    public interface IStudentAssessmentPrecodeSitesApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response wrapper must use the WithHttpInfo
        /// form below; ifMatch is optional and stays null when it is not passed.
        /// </summary>
        void DeleteStudentAssessmentPrecodeSiteById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete, but the outcome comes back as
        /// ApiResponse&lt;Object&gt;, because the operation has no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentPrecodeSiteByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are nullable ints, and the change-version bounds are long? so values
        /// past the int range fit; null in any of them means the argument was not given, which
        /// differs from passing 0 or false. Parameter order matters to positional callers:
        /// inserting a new optional parameter ahead of snapshotIdentifier could rebind their
        /// arguments or stop them compiling.
        /// </summary>
        List<TrackedChangesMnStudentAssessmentPrecodeSiteDelete> DeletesStudentAssessmentPrecodeSites(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeSiteDelete>> DeletesStudentAssessmentPrecodeSitesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and version arguments as the tracked-change lists, plus filters
        /// such as precodeTypeDescriptor, educationOrganizationId, the contact name, title and
        /// email fields, and id. All thirteen are optional, so a call with no arguments passes null
        /// for each.
        /// </summary>
        List<MnStudentAssessmentPrecodeSite> GetStudentAssessmentPrecodeSites(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string contactElectronicMailAddress = null, string contactFirstName = null, string contactLastSurname = null, string contactTitle = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentAssessmentPrecodeSite>> GetStudentAssessmentPrecodeSitesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string contactElectronicMailAddress = null, string contactFirstName = null, string contactLastSurname = null, string contactTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single MnStudentAssessmentPrecodeSite even though the name uses the plural
        /// Sites; ifNoneMatch and snapshotIdentifier may both be left null.
        /// </summary>
        MnStudentAssessmentPrecodeSite GetStudentAssessmentPrecodeSitesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentAssessmentPrecodeSite> GetStudentAssessmentPrecodeSitesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its arguments match the Deletes list exactly, but it yields
        /// TrackedChangesMnStudentAssessmentPrecodeSiteKeyChange entries, so both change lists can
        /// be paged and bounded the same way.
        /// </summary>
        List<TrackedChangesMnStudentAssessmentPrecodeSiteKeyChange> KeyChangesStudentAssessmentPrecodeSites(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeSiteKeyChange>> KeyChangesStudentAssessmentPrecodeSitesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record and no id, unlike Put below, which needs both the id and
        /// the record.
        /// </summary>
        void PostStudentAssessmentPrecodeSite(MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite);
        ApiResponse<Object> PostStudentAssessmentPrecodeSiteWithHttpInfo(MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite);
        /// <summary>
        /// Replaces the record addressed by id; ifMatch is optional here, as it is on delete.
        /// </summary>
        void PutStudentAssessmentPrecodeSite(string id, MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite, string ifMatch = null);
        ApiResponse<Object> PutStudentAssessmentPrecodeSiteWithHttpInfo(string id, MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite, string ifMatch = null);
        /// <summary>
        /// Each member from here on repeats a blocking member above with the same parameters and
        /// defaults, returning Task for void operations and Task&lt;T&gt; otherwise. A change made
        /// to one list and not copied to the other leaves the sync and async forms accepting
        /// different arguments.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentAssessmentPrecodeSiteByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAssessmentPrecodeSiteByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentAssessmentPrecodeSiteDelete>> DeletesStudentAssessmentPrecodeSitesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeSiteDelete>>> DeletesStudentAssessmentPrecodeSitesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async form of the filtered list, with the same thirteen optional arguments in the same
        /// order.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentAssessmentPrecodeSite>> GetStudentAssessmentPrecodeSitesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string contactElectronicMailAddress = null, string contactFirstName = null, string contactLastSurname = null, string contactTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentAssessmentPrecodeSite>>> GetStudentAssessmentPrecodeSitesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string contactElectronicMailAddress = null, string contactFirstName = null, string contactLastSurname = null, string contactTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentAssessmentPrecodeSite> GetStudentAssessmentPrecodeSitesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentAssessmentPrecodeSite>> GetStudentAssessmentPrecodeSitesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentAssessmentPrecodeSiteKeyChange>> KeyChangesStudentAssessmentPrecodeSitesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeSiteKeyChange>>> KeyChangesStudentAssessmentPrecodeSitesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create; because the Task carries no value, awaiting it is the only way to observe
        /// completion or a thrown exception.
        /// </summary>
        System.Threading.Tasks.Task PostStudentAssessmentPrecodeSiteAsync(MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAssessmentPrecodeSiteAsyncWithHttpInfo(MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite);
        System.Threading.Tasks.Task PutStudentAssessmentPrecodeSiteAsync(string id, MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite, string ifMatch = null);
        /// <summary>
        /// In the async WithHttpInfo forms the wrapper sits inside the Task, as
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAssessmentPrecodeSiteAsyncWithHttpInfo(string id, MnStudentAssessmentPrecodeSite studentAssessmentPrecodeSite, string ifMatch = null);
    }
}
