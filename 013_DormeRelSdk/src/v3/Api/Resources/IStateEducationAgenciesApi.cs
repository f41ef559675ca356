/*
 * Declares the client contract for state education agency records as six operations, each in four
 * forms: synchronous or Task-returning, and plain or WithHttpInfo, where the WithHttpInfo form
 * wraps its result in ApiResponse. Every operation follows one parameter pattern: optional
 * nullable arguments default to null, and snapshotIdentifier comes last wherever it appears. An
 * implementation must supply all 24 members as well as whatever IApiAccessor requires.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using System.Threading.Tasks;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public interface IStateEducationAgenciesApi : IApiAccessor
    {
        /// <summary>
        /// The record is addressed by a string id here, which is distinct from the int?
        /// stateEducationAgencyId filter on the list query. ifMatch defaults to null, so a delete
        /// can be issued with the id alone.
        /// </summary>
        void DeleteStateEducationAgencyById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStateEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns shared DeletedResource entries rather than agency records. They are narrowed
        /// only by paging, change-version bounds and snapshot, with no agency-specific filter.
        /// </summary>
        List<DeletedResource> DeletesStateEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every argument is nullable with a null default, so an implementation cannot tell an
        /// omitted filter from an explicit null. totalCount is a bool? rather than a bool for the
        /// same reason.
        /// </summary>
        List<RalvoBexStateEducationAgency> GetStateEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        RalvoBexStateEducationAgency GetStateEducationAgenciesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the record and returns nothing, so this signature hands back no
        /// identifier for the new record. The WithHttpInfo form carries only an Object-typed
        /// payload.
        /// </summary>
        void PostStateEducationAgency (RalvoBexStateEducationAgency stateEducationAgency);
        ApiResponse<Object> PostStateEducationAgencyWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);
        /// <summary>
        /// Replacement needs both the string id and the full record, and ifMatch sits last so
        /// callers can leave it out.
        /// </summary>
        void PutStateEducationAgency (string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        ApiResponse<Object> PutStateEducationAgencyWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        /// <summary>
        /// The Task-returning block mirrors the synchronous members one for one with identical
        /// parameters and defaults, so a signature change must be made on both sides to keep each
        /// pair aligned.
        /// </summary>
        Task DeleteStateEducationAgencyByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStateEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStateEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStateEducationAgency>>> GetStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        Task<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStateEducationAgency>> GetStateEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStateEducationAgencyAsync (RalvoBexStateEducationAgency stateEducationAgency);
        Task<ApiResponse<Object>> PostStateEducationAgencyAsyncWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);
        Task PutStateEducationAgencyAsync (string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        Task<ApiResponse<Object>> PutStateEducationAgencyAsyncWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
    }
}
