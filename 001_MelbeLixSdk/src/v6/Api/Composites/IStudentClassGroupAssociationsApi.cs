/*
 * Declares the client contract for student class group associations: seven operations, each
 * offered in four shapes. Each operation has a synchronous call returning the model (or nothing),
 * a synchronous WithHttpInfo call that wraps the result in ApiResponse, and Task-returning async
 * versions of both. The model types come from MelbeLix.Sdk.v6.Models.Composites and ApiResponse
 * from MelbeLix.Sdk.Client. Every optional parameter defaults to null, so a caller passes only the
 * filters it needs, usually as named arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must supply all 28 members below plus whatever IApiAccessor requires. The
    /// synchronous block and the async block mirror each other one to one, so adding an operation
    /// means adding four signatures.
    /// </summary>
    public interface IStudentClassGroupAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Both delete-by-id forms take a required id and an optional ifMatch string. The plain
        /// form returns void, so within this interface only the WithHttpInfo form, returning
        /// ApiResponse&lt;Object&gt;, lets a caller inspect the response.
        /// </summary>
        void DeleteStudentClassGroupAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentClassGroupAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete records rather than
        /// association models. offset and limit are nullable ints, minChangeVersion and
        /// maxChangeVersion are nullable longs, and these six parameters reappear unchanged on the
        /// KeyChanges operations.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete> DeletesStudentClassGroupAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>> DeletesStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list query begins with the same five paging and change-version parameters, then adds
        /// optional filters (two dates, names, two provider ids, an indicator, a descriptor, an id)
        /// and ends with snapshotIdentifier. All fifteen are nullable with null defaults, so a call
        /// with no arguments compiles.
        /// </summary>
        List<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, int? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, int? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item fetch requires an id, takes optional ifNoneMatch and snapshotIdentifier
        /// strings, and returns one model rather than a list.
        /// </summary>
        EdfixcrdcStudentClassGroupAssociation GetStudentClassGroupAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six parameters as the Deletes operation, but the element type is
        /// TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange> KeyChangesStudentClassGroupAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>> KeyChangesStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model and no id, whereas Put below takes a separate id string
        /// alongside the model plus an optional ifMatch.
        /// </summary>
        void PostStudentClassGroupAssociation (EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        ApiResponse<Object> PostStudentClassGroupAssociationWithHttpInfo (EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        void PutStudentClassGroupAssociation (string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentClassGroupAssociationWithHttpInfo (string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);

        /// <summary>
        /// The async counterparts keep the exact parameter lists and defaults of their synchronous
        /// twins; the name inserts Async before WithHttpInfo, as in
        /// DeleteStudentClassGroupAssociationByIdAsyncWithHttpInfo.
        /// </summary>
        Task DeleteStudentClassGroupAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentClassGroupAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>> DeletesStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>>> DeletesStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Changing a list filter means editing four signatures: this one, its WithHttpInfo twin
        /// and both synchronous forms. Keep the parameter order identical across all four, since
        /// callers may pass arguments positionally.
        /// </summary>
        Task<List<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, int? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<EdfixcrdcStudentClassGroupAssociation>>> GetStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, int? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>> KeyChangesStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>>> KeyChangesStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Operations that are void when synchronous return a plain Task here, and their
        /// WithHttpInfo forms return Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PostStudentClassGroupAssociationAsync (EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        Task<ApiResponse<Object>> PostStudentClassGroupAssociationAsyncWithHttpInfo (EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        Task PutStudentClassGroupAssociationAsync (string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentClassGroupAssociationAsyncWithHttpInfo (string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
    }
}
