/*
 * Declares the local education agency operations an implementing client has to provide: delete one
 * by id, list deletes and key changes, list agencies with filters, read one by id, create and
 * update. Unlike the sibling interfaces, it imports RalvoBex.MN.Sdk.Models.Mnprofile rather than
 * Models.Resources, so its resource and tracked-change types resolve from that namespace. Each
 * WithHttpInfo form returns the plain form's type wrapped in ApiResponse, or ApiResponse<Object>
 * for void operations, and the async forms return Task of the same types. Implementers also owe
 * the IApiAccessor contract.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mnprofile;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on localEducationAgencies, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the agency's string id; ifMatch is optional and defaults to null. The
        /// interface's default applies to calls made through ILocalEducationAgenciesApi, not to
        /// calls made through an implementing class.
        /// </summary>
        void DeletelocalEducationAgencyById (string id, string ifMatch = null);
        ApiResponse<Object> DeletelocalEducationAgencyByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of TrackedChangesRalvoBexLocalEducationAgencyDelete, taken from the
        /// Mnprofile models namespace imported above. All six parameters default to null.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has eight parameters and, unlike the other list calls in this namespace, no id filter.
        /// Both filters, localEducationAgencyId and stateEducationAgencyId, are int?, so a
        /// positional call GetLocalEducationAgencies(0, 25, null, null, null, 7) sets
        /// localEducationAgencyId to 7. A caller swapping the two agency ids by position gets no
        /// compiler error, since both are the same type.
        /// </summary>
        List<RalvoBexLocalEducationAgency> GetLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexLocalEducationAgency for the required string id. This id is a string
        /// while the list filters take int? agency ids, so the two calls use different kinds of
        /// key.
        /// </summary>
        RalvoBexLocalEducationAgency GetLocalEducationAgenciesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as DeletesLocalEducationAgencies and returns a List of
        /// TrackedChangesRalvoBexLocalEducationAgencyKeyChange instead.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the agency body, without an id argument.
        /// </summary>
        void PostlocalEducationAgency (RalvoBexLocalEducationAgency localEducationAgency);
        ApiResponse<Object> PostlocalEducationAgencyWithHttpInfo (RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// Takes the target id first and the agency body second, plus an optional ifMatch.
        /// </summary>
        void PutlocalEducationAgency (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        ApiResponse<Object> PutlocalEducationAgencyWithHttpInfo (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps its sync form's parameters and defaults and returns Task, or
        /// Task of the sync return type.
        /// </summary>
        System.Threading.Tasks.Task DeletelocalEducationAgencyByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletelocalEducationAgencyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostlocalEducationAgencyAsync (RalvoBexLocalEducationAgency localEducationAgency);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostlocalEducationAgencyAsyncWithHttpInfo (RalvoBexLocalEducationAgency localEducationAgency);
        System.Threading.Tasks.Task PutlocalEducationAgencyAsync (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        /// <summary>
        /// All four update variants share one parameter list, so a change to any of them must be
        /// made to the other three and to every implementer.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutlocalEducationAgencyAsyncWithHttpInfo (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
