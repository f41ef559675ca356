/*
 * Declares the client contract for feeder school association records as 28 members: seven
 * operations, each in a blocking and a Task-returning form, and each of those in a plain form and
 * a WithHttpInfo form that returns the result inside an ApiResponse. Within every group of four
 * the parameter list is identical, so a caller can move between blocking and async, or plain and
 * wrapped, without changing arguments. The operations are a void one taking an id, two
 * TrackedChanges feeds, a filtered list, a fetch by id, and two void writes that take a record.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must satisfy this interface and IApiAccessor together. Adding or changing any
    /// member here breaks every implementing class and test double, so a change to one operation
    /// should be made to all four of its forms at once.
    /// </summary>
    public interface IFeederSchoolAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id has no default; ifMatch may be omitted. Optional values are bound at the call
        /// site from the declaring type, so calls made through this interface get these null
        /// defaults even if an implementing class declares others.
        /// </summary>
        void DeleteFeederSchoolAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteFeederSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges delete entries rather than association records. All six
        /// parameters are nullable and default to null. The key-change feed below takes the same
        /// six in the same order, so one set of paging and change-version values can drive both
        /// feeds.
        /// </summary>
        List<TrackedChangesRalvoBexFeederSchoolAssociationDelete> DeletesFeederSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve optional parameters: the five paging and change-version ones shared with the
        /// feeds, then the filters, then snapshotIdentifier last. A positional call binds in
        /// declaration order, so GetFeederSchoolAssociations(0, 25) sets offset 0 and limit 25 and
        /// leaves the other ten null. feederSchoolId and schoolId are adjacent int? values, so
        /// swapped positional arguments still compile; named arguments avoid that.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record rather than a list. id is required, while ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexFeederSchoolAssociation GetFeederSchoolAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange> KeyChangesFeederSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the record. Put below takes the id as a separate argument before the
        /// record, plus an optional ifMatch. Both return nothing unless the WithHttpInfo form is
        /// used.
        /// </summary>
        void PostFeederSchoolAssociation (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        ApiResponse<Object> PostFeederSchoolAssociationWithHttpInfo (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        void PutFeederSchoolAssociation (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutFeederSchoolAssociationWithHttpInfo (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each member here mirrors the synchronous one whose name lacks Async and takes the same
        /// parameters. Void operations become a plain Task, and the rest wrap the same result type
        /// in Task&lt;T&gt;.
        /// </summary>
        Task DeleteFeederSchoolAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFeederSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>>> DeletesFeederSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFeederSchoolAssociation>>> GetFeederSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>>> KeyChangesFeederSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFeederSchoolAssociationAsync (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        Task<ApiResponse<Object>> PostFeederSchoolAssociationAsyncWithHttpInfo (RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        Task PutFeederSchoolAssociationAsync (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutFeederSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
