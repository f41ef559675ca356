/*
 * Declares the operations on student parent association records: delete by id, list deleted
 * records, list with optional filters, get one by id, post a record and put a record under an id.
 * Each operation comes in four forms: a synchronous call returning the bare result, a synchronous
 * WithHttpInfo call returning the same result wrapped in ApiResponse, and Task-returning async
 * versions of both with identical parameters. Every optional argument is nullable and defaults to
 * null, so callers supply only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// An implementing class must provide all twenty-four members below plus whatever IApiAccessor
    /// declares; adding a member here breaks every implementer until it is added there too.
    /// </summary>
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null. The void form gives the caller nothing
        /// back, so code that needs the wrapped response calls the WithHttpInfo form, which returns
        /// ApiResponse&lt;Object&gt; for the same arguments.
        /// </summary>
        void DeleteStudentParentAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentParentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the list call below, this takes no totalCount and no field filters: only offset
        /// and limit as int?, the change-version bounds as long?, and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sixteen optional parameters, many adjacent ones sharing a type: parentUniqueId and
        /// studentUniqueId are both strings, and legalGuardian, livesWith and primaryContactStatus
        /// are all bool?, so a positional call that swaps them still compiles. Named arguments keep
        /// such calls correct.
        /// </summary>
        List<RalvoBexStudentParentAssociation> GetStudentParentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model rather than a list; here id is required, whereas in the list call it
        /// is an optional filter that defaults to null.
        /// </summary>
        RalvoBexStudentParentAssociation GetStudentParentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStudentParentAssociation (RalvoBexStudentParentAssociation studentParentAssociation);
        ApiResponse<Object> PostStudentParentAssociationWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation);
        void PutStudentParentAssociation (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentParentAssociationWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones one for one with the same parameters and
        /// defaults, returning Task where the synchronous form is void and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        Task DeleteStudentParentAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentParentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Defaults declared here apply only to calls made through this interface type; a call
        /// through an implementing class's own type uses that class's declared defaults, so both
        /// must keep null for omitted filters to behave alike.
        /// </summary>
        Task<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentParentAssociationAsync (RalvoBexStudentParentAssociation studentParentAssociation);
        Task<ApiResponse<Object>> PostStudentParentAssociationAsyncWithHttpInfo (RalvoBexStudentParentAssociation studentParentAssociation);
        Task PutStudentParentAssociationAsync (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentParentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
    }
}
