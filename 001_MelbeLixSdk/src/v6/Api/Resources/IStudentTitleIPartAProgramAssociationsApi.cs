/*
 * Declares the contract for reading and writing student Title I Part A program association
 * records. It has seven operations, each in a plain form and a WithHttpInfo form, and each of
 * those in a blocking and a Task-returning version, for 28 members in all. The WithHttpInfo forms
 * return ApiResponse around the same type the plain form returns, or around object where the plain
 * form returns nothing. List reads page with offset and limit and narrow by a change-version
 * window, and separate members return tracked deletes and key changes over the same window. New
 * records go through Post and existing ones, addressed by id, through Put.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Any implementing class must supply all 28 members below. Because the interface also extends
    /// IApiAccessor, it must satisfy that interface as well.
    /// </summary>
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete by id takes an optional ifMatch that defaults to null. The plain form returns
        /// nothing, so callers who need the response wrapper use the WithHttpInfo member instead.
        /// </summary>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes takes only paging, the change-version window, totalCount and snapshotIdentifier,
        /// with no record filters. Every argument is nullable and defaults to null, so a bare call
        /// passes null for all six.
        /// </summary>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Listing takes 13 optional parameters: the five shared paging and change-version ones
        /// first, then seven record filters, then snapshotIdentifier last. They are all positional
        /// with defaults, so inserting a new one anywhere but the end rebinds existing positional
        /// calls. A call passing (0, 25) binds offset and limit either way, but one that passes
        /// arguments out to studentUniqueId would shift onto the wrong parameters.
        /// </summary>
        List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// By-id read returns a single record rather than a list, and takes ifNoneMatch and
        /// snapshotIdentifier, both defaulting to null.
        /// </summary>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes returns TrackedChanges key-change entries and has exactly the same six
        /// parameters as Deletes. The same offset, limit and version-window values can therefore
        /// drive both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the record, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostStudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        ApiResponse<object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// Put passes the id separately from the record body, with ifMatch last and optional.
        /// </summary>
        void PutStudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// This region mirrors the synchronous one member for member, with identical parameter
        /// lists and defaults. Plain async delete, post and put return a bare Task, while the
        /// AsyncWithHttpInfo forms return Task of ApiResponse. Nothing but this layout keeps the
        /// two regions matched, so a signature change must be made in both.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The async listing uses the same 13-parameter order as the blocking listing, and the same
        /// caution about where new parameters go applies here.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The async Post likewise takes only the record and yields a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
