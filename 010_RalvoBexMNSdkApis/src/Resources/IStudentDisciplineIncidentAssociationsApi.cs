/*
 * Declares the contract for a client of student discipline incident association records: reading
 * them as a filtered list or by id, creating, replacing and removing one, and paging through their
 * tracked deletes and key changes. RalvoBexStudentDisciplineIncidentAssociation goes both ways. It
 * is the body given to Post and Put and the value returned by both Get operations, while the
 * Deletes and KeyChanges listings return their own TrackedChanges element types. There are seven
 * operations, each in four forms. All listings share the offset, limit, change-version range,
 * totalCount and snapshotIdentifier parameters, and every optional parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on studentDisciplineIncidentAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentDisciplineIncidentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. In C# a default value comes from the type the call is bound to, so
        /// a call made through this interface passes null for ifMatch even if the implementing
        /// class declares a different default.
        /// </summary>
        void DeleteStudentDisciplineIncidentAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form but returns an ApiResponse&lt;Object&gt;. This is
        /// the only synchronous form of this delete that gives the caller a value to inspect.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, so they cannot exceed int.MaxValue, while the change-version
        /// bounds are long? and can hold larger values. All six parameters are optional, so a call
        /// can name just the ones it needs: DeletesStudentDisciplineIncidentAssociations(offset:
        /// 50, limit: 25) leaves the other four null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete> DeletesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the six shared parameters come the filters incidentIdentifier, schoolId,
        /// studentUniqueId and id, with snapshotIdentifier last. Positional callers depend on this
        /// order. Inserting a string parameter between two strings still compiles, but every later
        /// argument then binds to the wrong parameter without any error.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put members take ifMatch, and it also accepts
        /// snapshotIdentifier, which none of the writing members take. It returns a single record
        /// rather than a list.
        /// </summary>
        RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the same parameter list as the Deletes listing. Only the element type of the
        /// result differs, KeyChange instead of Delete, so the two are easy to swap by mistake at a
        /// call site.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange> KeyChangesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no id, unlike Put. The record is the only input and it has no default, so every
        /// call must supply it.
        /// </summary>
        void PostStudentDisciplineIncidentAssociation (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        ApiResponse<Object> PostStudentDisciplineIncidentAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        /// <summary>
        /// Takes id, then the record, then the optional ifMatch. Neither id nor the record has a
        /// default, so positional calls must pass both before ifMatch, while named arguments may
        /// appear in any order.
        /// </summary>
        void PutStudentDisciplineIncidentAssociation (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member mirrors one sync member. It returns Task where the sync form is void
        /// and Task&lt;T&gt; where the sync form returns T, and its parameters and defaults match
        /// exactly, so keep both lists in step when changing either.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolId is int? while the other filters are strings. A value of 0 is therefore a real
        /// argument and is distinct from leaving schoolId null.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        /// <summary>
        /// Awaiting this completes without a value, like the void sync Put. Use the
        /// AsyncWithHttpInfo form below when the caller needs the ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
