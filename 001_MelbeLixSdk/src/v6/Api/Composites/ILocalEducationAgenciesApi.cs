/*
 * Declares the contract for local education agency records, with the same delete, change-listing,
 * read, create and replace operations as the other composite interfaces. Each operation has sync,
 * sync WithHttpInfo, async and async WithHttpInfo forms that must keep matching parameter lists.
 * The list read filters differently from the other two: it takes four integer identifiers and two
 * descriptor strings instead of id, amount or date filters. Single-record names use "Agency" while
 * list and change names use "Agencies", which matters when searching for a member.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation carries that contract alongside these methods.
    /// </summary>
    public interface ILocalEducationAgenciesApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Uses the singular "Agency", unlike the plural list and fetch methods. The id is
        /// required, and ifMatch defaults to null when called through this interface.
        /// </summary>
        void DeleteLocalEducationAgencyById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; with the same arguments as the void delete, since the
        /// operation has no body type.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLocalEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and optional, so a caller can pass only limit by name and
        /// leave the rest null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve optional arguments. After the five paging and change-version arguments come
        /// four consecutive int? identifiers, so a positional mix-up among them compiles silently.
        /// For example, GetLocalEducationAgencies(null, null, null, null, null, 255901) binds
        /// 255901 to localEducationAgencyId, while adding one more null before it binds 255901 to
        /// educationServiceCenterId. Naming the argument avoids the ambiguity.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalEducationAgency> GetLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? educationServiceCenterId = null, int? parentLocalEducationAgencyId = null, int? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must list the same twelve parameters, in the same order, as GetLocalEducationAgencies.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? educationServiceCenterId = null, int? parentLocalEducationAgencyId = null, int? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record by id, even though the list read has no id filter; ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexLocalEducationAgency GetLocalEducationAgenciesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters as DeletesLocalEducationAgencies; only the returned element
        /// type differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record; there is no id or ifMatch argument.
        /// </summary>
        void PostLocalEducationAgency(RalvoBexLocalEducationAgency localEducationAgency);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLocalEducationAgencyWithHttpInfo(RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// The order is id, record, then optional ifMatch.
        /// </summary>
        void PutLocalEducationAgency(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLocalEducationAgencyWithHttpInfo(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        /// <summary>
        /// Returns the non-generic Task, since the delete yields no body.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalEducationAgencyByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLocalEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its twelve parameters must match the synchronous GetLocalEducationAgencies one for one,
        /// including the order of the four int? identifiers.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? educationServiceCenterId = null, int? parentLocalEducationAgencyId = null, int? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? educationServiceCenterId = null, int? parentLocalEducationAgencyId = null, int? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single-record read with the same three parameters as
        /// GetLocalEducationAgenciesById.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create; like PostLocalEducationAgency, it takes only the record.
        /// </summary>
        System.Threading.Tasks.Task PostLocalEducationAgencyAsync(RalvoBexLocalEducationAgency localEducationAgency);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLocalEducationAgencyAsyncWithHttpInfo(RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// Async replace; id and record are required, and ifMatch may be omitted.
        /// </summary>
        System.Threading.Tasks.Task PutLocalEducationAgencyAsync(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLocalEducationAgencyAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
    }
}
