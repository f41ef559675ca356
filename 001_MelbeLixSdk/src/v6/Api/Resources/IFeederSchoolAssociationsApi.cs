/*
 * Declares the client contract for the feeder school association collection: delete by id, list
 * deleted records, a filtered list, read by id, list key changes, create, and replace by id. Each
 * operation has a payload-only method and a WithHttpInfo method that wraps the same payload in
 * ApiResponse. Each of those has a Task-returning Async form, giving four methods per operation.
 * The filtered list takes the most arguments of any method in this document, twelve, all optional.
 * Nothing in the declarations requires a particular call order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// The interface extends IApiAccessor, so anything implementing it must also supply that
    /// interface's members.
    /// </summary>
    public interface IFeederSchoolAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Delete by id needs the id string; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteFeederSchoolAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFeederSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Paging arguments (offset, limit) come first, then the change-version range as long?
        /// values, then the totalCount flag. The same five leading arguments open every list method
        /// in this interface.
        /// </summary>
        List<TrackedChangesRalvoBexFeederSchoolAssociationDelete> DeletesFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the five shared list arguments come six filters. beginDate and endDate are
        /// DateTime?. feederSchoolId and schoolId are int?. feederRelationshipDescription and id
        /// are strings. Because there are twelve optional slots, named arguments are the practical
        /// way to set one filter, for example GetFeederSchoolAssociations(schoolId: 255901,
        /// beginDate: someDate).
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twelve arguments in the same order as the payload-only list method. Changing either
        /// signature means changing both, along with both async forms.
        /// </summary>
        ApiResponse<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Read by id takes optional ifNoneMatch and snapshotIdentifier strings after the required
        /// id.
        /// </summary>
        RalvoBexFeederSchoolAssociation GetFeederSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change listing accepts no filters beyond paging, the change-version range,
        /// totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange> KeyChangesFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create passes the whole association model as the only argument.
        /// </summary>
        void PostFeederSchoolAssociation(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        ApiResponse<Object> PostFeederSchoolAssociationWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);

        /// <summary>
        /// Replace names the record by id separately from the body; ifMatch again defaults to null.
        /// </summary>
        void PutFeederSchoolAssociation(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutFeederSchoolAssociationWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Async delete returns a bare Task, so completion is the only result unless the
        /// WithHttpInfo form below is used.
        /// </summary>
        System.Threading.Tasks.Task DeleteFeederSchoolAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteFeederSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>>> DeletesFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async filtered list keeps the same twelve arguments and order as the synchronous
        /// one, so named-argument calls move between the two without change.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexFeederSchoolAssociation>>> GetFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns Task of the model, the async counterpart of the synchronous read by id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>>> KeyChangesFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async create mirrors the synchronous form with the model as its single argument.
        /// </summary>
        System.Threading.Tasks.Task PostFeederSchoolAssociationAsync(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostFeederSchoolAssociationAsyncWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);

        /// <summary>
        /// Async replace keeps the id, body, ifMatch order of the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutFeederSchoolAssociationAsync(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutFeederSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
