/*
 * Declares every call a client offers for absence event category descriptor records: deleting one
 * by id, listing deleted entries and key changes, listing or fetching records, and creating or
 * replacing one. Each operation appears four times, synchronous and asynchronous, and each of
 * those has a plain form returning only the payload and a WithHttpInfo form returning it inside
 * ApiResponse. No shared state is declared; every input travels as an argument.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// An implementation must supply all 28 members below, fourteen synchronous and fourteen
    /// asynchronous, as well as whatever IApiAccessor requires.
    /// </summary>
    public interface IAbsenceEventCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing; ifMatch defaults to null, so
        /// DeleteAbsenceEventCategoryDescriptorById(id) alone is a complete call.
        /// </summary>
        void DeleteAbsenceEventCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The plain form has no payload, so the wrapper here carries Object as its type argument.
        /// </summary>
        ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable with null defaults, so
        /// DeletesAbsenceEventCategoryDescriptors(limit: 25) leaves offset, both change-version
        /// bounds, totalCount and snapshotIdentifier null; the version bounds are long? while the
        /// paging values are int?.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete> DeletesAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the listing arguments above but inserts an int? absenceEventCategoryDescriptorId
        /// before snapshotIdentifier, so snapshotIdentifier moves from sixth to seventh position;
        /// this numeric filter also differs from the string id taken by the lookup below.
        /// </summary>
        List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Delete and Put, this lookup takes ifNoneMatch instead of ifMatch, and it accepts
        /// snapshotIdentifier, which no write operation here takes.
        /// </summary>
        RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as the delete listing; only the element type of the returned
        /// list differs.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange> KeyChangesAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the body alone, with no id or ifMatch, whereas Put below needs the id as a
        /// separate first argument.
        /// </summary>
        void PostAbsenceEventCategoryDescriptor (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        /// <summary>
        /// ifMatch comes last and is the only optional argument; both id and the body must be
        /// given.
        /// </summary>
        void PutAbsenceEventCategoryDescriptor (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Async forms keep each sync parameter list and default; void results become Task and
        /// others become Task&lt;T&gt; with the same T.
        /// </summary>
        System.Threading.Tasks.Task DeleteAbsenceEventCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync, in every async
        /// wrapper-returning member of this interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>> KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAbsenceEventCategoryDescriptorAsync (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task PutAbsenceEventCategoryDescriptorAsync (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same ApiResponse&lt;Object&gt; shape that
        /// PutAbsenceEventCategoryDescriptorWithHttpInfo returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
