/*
 * Declares the client contract for student–parent association records: listing them, fetching one
 * by id, creating, replacing and removing them, and reading feeds of deleted and key-changed
 * records. Each operation appears four times: a synchronous call returning only the payload, a
 * WithHttpInfo form returning that payload inside ApiResponse, and async Task versions of both.
 * Reads yield RalvoBexStudentParentAssociationReadable, while writes take the separate Writable
 * model.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation carries that accessor's members as well as the
    /// operations below.
    /// </summary>
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Despite the Deletes prefix, this call takes no id and returns a list of Delete
        /// tracked-change records. The minChangeVersion and maxChangeVersion pair bounds the
        /// window, and offset and limit page through it.
        /// </summary>
        List<TrackedChangesRalvoBexStudentParentAssociationReadableDelete> DeletesStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List< TrackedChangesRalvoBexStudentParentAssociationReadableDelete >> DeletesStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns nothing, so a caller that wants any response detail must use the WithHttpInfo
        /// form on the next line, whose payload is typed only as Object.
        /// </summary>
        void DeletestudentParentAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletestudentParentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Beyond paging and change-version bounds, the list can be narrowed by parentUniqueId,
        /// studentUniqueId, relationDescriptor or id. Every parameter defaults to null, so callers
        /// can name only the filters they need.
        /// </summary>
        List<RalvoBexStudentParentAssociationReadable> GetStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List< RalvoBexStudentParentAssociationReadable >> GetStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id. ifNoneMatch is named after the HTTP If-None-Match header,
        /// which lets a server skip sending a body the caller already holds.
        /// </summary>
        RalvoBexStudentParentAssociationReadable GetStudentParentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentParentAssociationReadable> GetStudentParentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same signature as the Deletes feed but returns KeyChange records, so both feeds
        /// can be paged with the same offset, limit and version values.
        /// </summary>
        List<TrackedChangesRalvoBexStudentParentAssociationReadableKeyChange> KeyChangesStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List< TrackedChangesRalvoBexStudentParentAssociationReadableKeyChange >> KeyChangesStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the Writable model and no id, and gives back no record, so a caller
        /// that needs the stored form must read it again.
        /// </summary>
        void PoststudentParentAssociation (RalvoBexStudentParentAssociationWritable studentParentAssociation);
        ApiResponse<Object> PoststudentParentAssociationWithHttpInfo (RalvoBexStudentParentAssociationWritable studentParentAssociation);
        /// <summary>
        /// Replacement names the target by id and also sends a full Writable body. As on delete by
        /// id, ifMatch is optional.
        /// </summary>
        void PutstudentParentAssociation (string id, RalvoBexStudentParentAssociationWritable studentParentAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentParentAssociationWithHttpInfo (string id, RalvoBexStudentParentAssociationWritable studentParentAssociation, string ifMatch = null);
        /// <summary>
        /// The async block from here mirrors the synchronous calls above one for one, with matching
        /// parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationReadableDelete>> DeletesStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationReadableDelete>>> DeletesStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task DeletestudentParentAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentParentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentParentAssociationReadable>> GetStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParentAssociationReadable>>> GetStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async single fetch keeps the same ifNoneMatch and snapshotIdentifier options as its
        /// synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentParentAssociationReadable> GetStudentParentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociationReadable>> GetStudentParentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationReadableKeyChange>> KeyChangesStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationReadableKeyChange>>> KeyChangesStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentParentAssociationAsync (RalvoBexStudentParentAssociationWritable studentParentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentParentAssociationAsyncWithHttpInfo (RalvoBexStudentParentAssociationWritable studentParentAssociation);
        /// <summary>
        /// The async replace returns a plain Task, so within this interface its WithHttpInfo form
        /// on the next line is the only way to get the ApiResponse for an async update.
        /// </summary>
        System.Threading.Tasks.Task PutstudentParentAssociationAsync (string id, RalvoBexStudentParentAssociationWritable studentParentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentParentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentParentAssociationWritable studentParentAssociation, string ifMatch = null);
    }
}
