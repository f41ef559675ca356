/*
 * Declares the client contract for one resource model, RalvoBexStaffDisciplineIncidentAssociation,
 * through six operations: delete one by id, list deletions, query with filters, fetch one by id,
 * create, and replace by id. Each operation comes in four forms: a synchronous call returning the
 * payload, a synchronous WithHttpInfo call returning ApiResponse wrapped around that same payload
 * type, and a Task-returning asynchronous version of each. The interface holds no fields and fixes
 * no order of calls, so any state or sequencing comes from the implementing class.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must supply all twenty-four members below plus whatever IApiAccessor requires.
    /// Adding a member breaks every existing implementation and test double, so treat new
    /// operations as a breaking change.
    /// </summary>
    public interface IStaffDisciplineIncidentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The void form gives the caller only completion. The WithHttpInfo twin on the next line
        /// takes the same two arguments and returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteStaffDisciplineIncidentAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffDisciplineIncidentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses the nullable int offset and limit, and the nullable long minChangeVersion
        /// and maxChangeVersion form a pair. Every argument defaults to null, so a bare call passes
        /// five nulls.
        /// </summary>
        List<DeletedResource> DeletesStaffDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStaffDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All ten parameters are optional, and incidentIdentifier, staffUniqueId, id and
        /// snapshotIdentifier are all strings. A positional call can therefore put a value in the
        /// wrong string slot and still compile. Named arguments, such as staffUniqueId: "S1", avoid
        /// that.
        /// </summary>
        List<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required. C# compiles default values into the calling assembly, so if the
        /// null defaults of ifNoneMatch or snapshotIdentifier change, callers see the new value
        /// only after they are rebuilt.
        /// </summary>
        RalvoBexStaffDisciplineIncidentAssociation GetStaffDisciplineIncidentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model. The Put below takes the id as a separate first argument,
        /// ahead of the model and the optional ifMatch.
        /// </summary>
        void PostStaffDisciplineIncidentAssociation(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        ApiResponse<Object> PostStaffDisciplineIncidentAssociationWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        void PutStaffDisciplineIncidentAssociation(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffDisciplineIncidentAssociationWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones above, parameter for parameter and
        /// default for default. A plain Task result carries completion only, matching the void
        /// synchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffDisciplineIncidentAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStaffDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same ten filters in the same order as the synchronous query, so the named-argument
        /// advice applies here too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffDisciplineIncidentAssociationAsync(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        /// <summary>
        /// Keep this signature in step with the synchronous Put. Callers switching between the two
        /// rely on identical parameter order.
        /// </summary>
        System.Threading.Tasks.Task PutStaffDisciplineIncidentAssociationAsync(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
    }
}
