/*
 * Declares the contract for feeder school association records, covering seven operations: delete
 * by id, a list of TrackedChanges delete records, a filtered list of models, a single model by id,
 * a list of TrackedChanges key-change records, create from a body, and replace by id. Each
 * operation comes in four forms. There is a blocking and a Task-returning form, and each has a
 * plain variant yielding the model (or nothing) and a WithHttpInfo variant wrapping the same
 * result in ApiResponse. No member has a body, so every non-abstract implementing class must
 * supply all twenty-eight.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation fulfils both contracts. Adding a member here
    /// breaks every implementing class until it adds that member too.
    /// </summary>
    public interface IFeederSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. Default values on interface members
        /// bind at the call site from the static type, so a call through this interface passes null
        /// even if an implementation declares another default.
        /// </summary>
        void DeleteFeederSchoolAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFeederSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six optional arguments as KeyChangesFeederSchoolAssociations. Offset and
        /// limit are adjacent int? values, so passing them by name avoids silently swapping them.
        /// </summary>
        List<TrackedChangesRalvoBexFeederSchoolAssociationDelete> DeletesFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has twelve optional parameters, all defaulting to null. They are the shared paging and
        /// change-version set plus beginDate, feederSchoolId, schoolId, endDate,
        /// feederRelationshipDescription and a string id. Calling by name, for example
        /// GetFeederSchoolAssociations(schoolId: 5, limit: 25), keeps values out of neighbouring
        /// slots of equal type such as feederSchoolId.
        /// </summary>
        List<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model, not a list. Unlike the delete and put members it takes
        /// ifNoneMatch rather than ifMatch, and it adds a snapshotIdentifier.
        /// </summary>
        RalvoBexFeederSchoolAssociation GetFeederSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange> KeyChangesFeederSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, with no id or ifMatch, whereas Put takes the id separately
        /// from the body.
        /// </summary>
        void PostFeederSchoolAssociation(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        ApiResponse<Object> PostFeederSchoolAssociationWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        void PutFeederSchoolAssociation(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutFeederSchoolAssociationWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// Each synchronous member above is mirrored here with identical parameters and defaults.
        /// Void members return Task and the others Task&lt;T&gt;, and the wrapper variants put
        /// WithHttpInfo after Async.
        /// </summary>
        Task DeleteFeederSchoolAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFeederSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>> DeletesFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationDelete>>> DeletesFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFeederSchoolAssociation>>> GetFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? feederSchoolId = null, int? schoolId = null, DateTime? endDate = null, string feederRelationshipDescription = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFeederSchoolAssociation> GetFeederSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFeederSchoolAssociation>> GetFeederSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>> KeyChangesFeederSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFeederSchoolAssociationKeyChange>>> KeyChangesFeederSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFeederSchoolAssociationAsync(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        Task<ApiResponse<Object>> PostFeederSchoolAssociationAsyncWithHttpInfo(RalvoBexFeederSchoolAssociation feederSchoolAssociation);
        Task PutFeederSchoolAssociationAsync(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutFeederSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexFeederSchoolAssociation feederSchoolAssociation, string ifMatch = null);
    }
}
