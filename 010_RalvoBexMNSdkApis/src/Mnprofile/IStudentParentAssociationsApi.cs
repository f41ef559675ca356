/*
 * Declares the twenty-eight-member client contract for student–parent association records. Its
 * reads and writes follow the same argument pattern as the other interfaces in this namespace:
 * paging and change-version arguments on list queries, an id on single-record calls, and a model
 * on create and update. What sets it apart is the list query's filter set. It filters by
 * parentUniqueId, studentUniqueId, relationDescriptor and an id string, with no date, organization
 * or program filters.
 */
using System;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client; 
using RalvoBex.MN.Sdk.Models.Resources; 
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for student–parent links. It offers the same operation set and the same four shapes
    /// as the program association clients, but its models carry the RalvoBex prefix instead of Mn.
    /// </summary>
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Lists tracked-change records for deleted links. This is a different call from the
        /// single-record delete two lines below, whose name differs only in casing and plural form.
        /// </summary>
        List<TrackedChangesRalvoBexStudentParentAssociationDelete> DeletesStudentParentAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Same query, returned inside ApiResponse for callers that need more than the bare list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Single delete by id. The void return gives the caller no result to inspect, so use the
        /// WithHttpInfo form when the outcome matters.
        /// </summary>
        void DeletestudentParentAssociationById (string id, string ifMatch= null);
        ApiResponse<Object> DeletestudentParentAssociationByIdWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Takes ten arguments. It accepts id as a string filter alongside the paging arguments,
        /// separate from the dedicated by-id read below. All filters are strings except the paging,
        /// change-version and totalCount arguments.
        /// </summary>
        List<RalvoBexStudentParentAssociation> GetStudentParentAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null);
        ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null);
        /// <summary>
        /// Single-record read. ifNoneMatch and snapshotIdentifier are both optional, and id is the
        /// only required argument.
        /// </summary>
        RalvoBexStudentParentAssociation GetStudentParentAssociationsById (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        /// <summary>
        /// Key-change listing with the same six arguments as the deletes listing and no field
        /// filters.
        /// </summary>
        List<TrackedChangesRalvoBexStudentParentAssociationKeyChange> KeyChangesStudentParentAssociations (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Create takes only the model, with no id, ifMatch or snapshotIdentifier.
        /// </summary>
        void PoststudentParentAssociation (RalvoBexStudentParentAssociation studentParentAssociation);
        ApiResponse<Object> PoststudentParentAssociationWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation);
        /// <summary>
        /// Update takes the target id as a separate argument ahead of the model, then an optional
        /// ifMatch.
        /// </summary>
        void PutstudentParentAssociation (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null);
        ApiResponse<Object> PutstudentParentAssociationWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null);
        /// <summary>
        /// From here on each member is the Task-returning twin of a sync member above, with
        /// identical parameters and defaults. Keep both halves in step when editing.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>> DeletesStudentParentAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Non-generic Task, matching the void sync delete.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentParentAssociationByIdAsync (string id, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentParentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Same ten arguments in the same order as the sync list query, including the string id
        /// filter.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier= null);
        /// <summary>
        /// Async key-change listing. Its result is wrapped in a Task but otherwise matches the sync
        /// form.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsAsync (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>> KeyChangesStudentParentAssociationsAsyncWithHttpInfo (int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null);
        /// <summary>
        /// Bare Task with no payload. The AsyncWithHttpInfo form below is the only async create
        /// that yields ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PoststudentParentAssociationAsync (RalvoBexStudentParentAssociation studentParentAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentParentAssociationAsyncWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation);
        /// <summary>
        /// Async update taking id, model and optional ifMatch in the same order as the sync update.
        /// </summary>
        System.Threading.Tasks.Task PutstudentParentAssociationAsync (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentParentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null);
    }
}
