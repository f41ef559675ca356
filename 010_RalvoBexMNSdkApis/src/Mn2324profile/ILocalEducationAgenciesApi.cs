/*
 * Defines the client contract for the local education agency resource of the Mn2324profile models.
 * It has seven operations, and each comes in four shapes: synchronous or asynchronous, and
 * returning either the bare result or an ApiResponse that wraps it. Reads return
 * RalvoBexLocalEducationAgencyReadable, while create and update take
 * RalvoBexLocalEducationAgencyWritable, so a fetched object is not the type that Post or Put
 * accepts. Apart from ids and writable bodies, every parameter defaults to null, and the
 * signatures impose no call order.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Each operation X appears as X, XWithHttpInfo, XAsync and XAsyncWithHttpInfo with one shared
    /// parameter list. A signature change must be copied to all four to keep them interchangeable,
    /// and because the interface extends IApiAccessor, implementers must also satisfy that
    /// contract.
    /// </summary>
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller that needs the response itself must use the WithHttpInfo
        /// form below. ifMatch is optional and may be left out.
        /// </summary>
        void DeletelocalEducationAgencyById (string id, string ifMatch = null);
        /// <summary>
        /// A delete has no typed body, so the wrapper is ApiResponse&lt;Object&gt;, which is also
        /// the type of the Post and Put WithHttpInfo forms.
        /// </summary>
        ApiResponse<Object> DeletelocalEducationAgencyByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields Delete-typed tracked-change records rather than agencies. offset and limit are
        /// int?, while the change-version bounds are long?, so a version above int.MaxValue still
        /// fits.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyReadableDelete> DeletesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyReadableDelete>> DeletesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds two int? filters, localEducationAgencyId and stateEducationAgencyId, after
        /// totalCount and before snapshotIdentifier. To pass only snapshotIdentifier by position, a
        /// caller must fill the seven arguments ahead of it, so named arguments are simpler.
        /// </summary>
        List<RalvoBexLocalEducationAgencyReadable> GetLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLocalEducationAgencyReadable>> GetLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list filter localEducationAgencyId is int?, so the
        /// two cannot be swapped by type. ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexLocalEducationAgencyReadable GetLocalEducationAgenciesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLocalEducationAgencyReadable> GetLocalEducationAgenciesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six arguments in the same order as DeletesLocalEducationAgencies, but the
        /// elements are KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyReadableKeyChange> KeyChangesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyReadableKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the writable body and no id, unlike the update below.
        /// </summary>
        void PostlocalEducationAgency (RalvoBexLocalEducationAgencyWritable localEducationAgency);
        ApiResponse<Object> PostlocalEducationAgencyWithHttpInfo (RalvoBexLocalEducationAgencyWritable localEducationAgency);
        /// <summary>
        /// Argument order is id, body, then optional ifMatch; only ifMatch has a default, so both
        /// id and body must always be supplied.
        /// </summary>
        void PutlocalEducationAgency (string id, RalvoBexLocalEducationAgencyWritable localEducationAgency, string ifMatch = null);
        ApiResponse<Object> PutlocalEducationAgencyWithHttpInfo (string id, RalvoBexLocalEducationAgencyWritable localEducationAgency, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members mirror the synchronous region one for one. The non-generic Task
        /// forms match the void methods and carry no result value.
        /// </summary>
        System.Threading.Tasks.Task DeletelocalEducationAgencyByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletelocalEducationAgencyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyReadableDelete>> DeletesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyReadableDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same eight optional arguments in the same order as GetLocalEducationAgencies, so named
        /// arguments work unchanged in either form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLocalEducationAgencyReadable>> GetLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalEducationAgencyReadable>>> GetLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocalEducationAgencyReadable> GetLocalEducationAgenciesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalEducationAgencyReadable>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyReadableKeyChange>> KeyChangesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyReadableKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostlocalEducationAgencyAsync (RalvoBexLocalEducationAgencyWritable localEducationAgency);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostlocalEducationAgencyAsyncWithHttpInfo (RalvoBexLocalEducationAgencyWritable localEducationAgency);
        System.Threading.Tasks.Task PutlocalEducationAgencyAsync (string id, RalvoBexLocalEducationAgencyWritable localEducationAgency, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, matching
        /// PutlocalEducationAgencyWithHttpInfo, and completes the pairing of the two regions.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutlocalEducationAgencyAsyncWithHttpInfo (string id, RalvoBexLocalEducationAgencyWritable localEducationAgency, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
