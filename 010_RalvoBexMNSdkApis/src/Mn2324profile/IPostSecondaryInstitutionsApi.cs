/*
 * Defines the client contract for the post-secondary institution resource of the Mn2324profile
 * models. Its seven operations each have four shapes: synchronous or asynchronous, and bare result
 * or ApiResponse wrapper. Reads return RalvoBexPostSecondaryInstitutionReadable or tracked-change
 * records, while creation and update accept RalvoBexPostSecondaryInstitutionWritable, so read and
 * write models are separate types. Apart from ids and bodies, parameters default to null, and no
 * call order is implied.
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
    /// Each operation X is declared as X, XWithHttpInfo, XAsync and XAsyncWithHttpInfo, all with
    /// the same parameters, so any signature edit has to be made four times. Extending IApiAccessor
    /// adds that interface's members to what an implementer must provide.
    /// </summary>
    public interface IPostSecondaryInstitutionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so any response detail must come from the WithHttpInfo form. ifMatch is
        /// optional.
        /// </summary>
        void DeletepostSecondaryInstitutionById (string id, string ifMatch = null);
        /// <summary>
        /// With no typed body for a delete, the wrapper is ApiResponse&lt;Object&gt;, the same type
        /// the Post and Put WithHttpInfo forms use.
        /// </summary>
        ApiResponse<Object> DeletepostSecondaryInstitutionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists Delete-typed tracked-change records rather than institutions. offset and limit are
        /// int?, minChangeVersion and maxChangeVersion are long?, and none is required.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableDelete> DeletesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds a single int? filter, postSecondaryInstitutionId, as the sixth argument, and
        /// snapshotIdentifier moves to seventh. A positional call passing only a snapshot must
        /// therefore supply six values first, so named arguments avoid that.
        /// </summary>
        List<RalvoBexPostSecondaryInstitutionReadable> GetPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryInstitutionReadable>> GetPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id, while the list filter postSecondaryInstitutionId is int?, so the two
        /// are separate values and not interchangeable by type. ifNoneMatch and snapshotIdentifier
        /// are optional.
        /// </summary>
        RalvoBexPostSecondaryInstitutionReadable GetPostSecondaryInstitutionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryInstitutionReadable> GetPostSecondaryInstitutionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six arguments as DeletesPostSecondaryInstitutions, but the elements are
        /// KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableKeyChange> KeyChangesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the writable body and no id, in contrast with the update below.
        /// </summary>
        void PostpostSecondaryInstitution (RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution);
        ApiResponse<Object> PostpostSecondaryInstitutionWithHttpInfo (RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution);
        /// <summary>
        /// Expects id, body, and then an optional ifMatch; id and body have no defaults.
        /// </summary>
        void PutpostSecondaryInstitution (string id, RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution, string ifMatch = null);
        ApiResponse<Object> PutpostSecondaryInstitutionWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members follow the synchronous ones in the same order with the same
        /// parameters. Plain Task matches the void methods and carries no result.
        /// </summary>
        System.Threading.Tasks.Task DeletepostSecondaryInstitutionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletepostSecondaryInstitutionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableDelete>> DeletesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven optional arguments in the same order as GetPostSecondaryInstitutions, so
        /// positional calls translate directly.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitutionReadable>> GetPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionReadable>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitutionReadable> GetPostSecondaryInstitutionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitutionReadable>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableKeyChange>> KeyChangesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionReadableKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostpostSecondaryInstitutionAsync (RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostpostSecondaryInstitutionAsyncWithHttpInfo (RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution);
        System.Threading.Tasks.Task PutpostSecondaryInstitutionAsync (string id, RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, the async form of
        /// PutpostSecondaryInstitutionWithHttpInfo, and finishes the pairing of the two regions.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutpostSecondaryInstitutionAsyncWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionWritable postSecondaryInstitution, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
