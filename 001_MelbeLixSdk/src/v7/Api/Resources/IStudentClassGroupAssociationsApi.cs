/*
 * Declares the client contract for student class group associations: removing one by id, listing
 * with paging and filters, fetching one by id, requesting partitions, reading delete and
 * key-change feeds, creating, and replacing. Each of the eight operations comes in four shapes: a
 * plain synchronous call, a synchronous WithHttpInfo call returning ApiResponse, and
 * Task-returning asynchronous twins of both with identical parameter lists. An implementer
 * therefore supplies 32 members, and any signature change has to be repeated in all four shapes.
 * Every query and filter parameter is nullable with a null default, so callers pass only what they
 * need.
 */
namespace MelbeLix.Sdk.v7.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v7.Models.Resources;
    using MelbeLix.Sdk.Models.Resources;

    /// <summary>
    /// Extends IApiAccessor, so an implementer must also provide that interface's members besides
    /// the 32 declared here. Checked member by member, the synchronous and asynchronous regions
    /// mirror each other, with no operation present in only one of them. Both Models namespaces are
    /// imported, so a type name declared in both would make its references here ambiguous and fail
    /// to compile.
    /// </summary>
    public interface IStudentClassGroupAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// The id is a string, unlike the numeric communityProviderId and
        /// communityProviderLocationId filters on the read calls. ifMatch is optional and defaults
        /// to null, and the void return hands nothing back; a caller wanting response details uses
        /// the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentClassGroupAssociationById(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Takes the same inputs as the plain delete, but the result is ApiResponse&lt;Object&gt;,
        /// so any payload it carries is untyped and must be cast by the caller.
        /// </summary>
        ApiResponse<Object> DeleteStudentClassGroupAssociationByIdWithHttpInfo(string id, string ifMatch = null);
                        
        
        
        
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete records rather than
        /// association models. It shares six parameters with the KeyChanges call, in the same
        /// order: offset, limit, minChangeVersion, maxChangeVersion, totalCount and useSnapshot.
        /// Code that pages through one feed can reuse its argument set for the other.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete> DeletesStudentClassGroupAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>> DeletesStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes seventeen optional parameters: paging (offset, limit, pageToken, pageSize), a
        /// change-version window, totalCount, the filters, then id and useSnapshot. Positional
        /// calls are fragile here. GetStudentClassGroupAssociations(0, 25) sets offset 0 and limit
        /// 25 and leaves everything else null. A long passed fifth, however, lands in
        /// minChangeVersion, not communityProviderId, so named arguments are the dependable way to
        /// call it. Inserting a new parameter mid-list can shift existing positional callers
        /// without a compile error when the types line up.
        /// </summary>
        List<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Has a parameter list identical to the plain list call. A filter added to one has to be
        /// added to this one and to both asynchronous forms, in the same position.
        /// </summary>
        ApiResponse<List<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// This is the only operation that takes ifNoneMatch rather than ifMatch. useSnapshot comes
        /// last here, as it does in every read operation of this interface.
        /// </summary>
        EdfixcrdcStudentClassGroupAssociation GetStudentClassGroupAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        ApiResponse<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Replaces the list call's offset, limit, pageToken, pageSize and totalCount with a single
        /// number. It keeps the same change-version window, filters, id and useSnapshot in the same
        /// order. The result is an InlineResponse200 rather than a list of associations.
        /// </summary>
        InlineResponse200 GetStudentClassGroupAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        ApiResponse<InlineResponse200> GetStudentClassGroupAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange records, the
        /// counterpart to the Deletes feed. It accepts no resource filters beyond paging, the
        /// change-version window, totalCount and useSnapshot.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange> KeyChangesStudentClassGroupAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>> KeyChangesStudentClassGroupAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes only the body, with no id and no ifMatch, unlike Put. The void return means
        /// nothing about the stored record comes back unless the WithHttpInfo form is used.
        /// </summary>
        void PostStudentClassGroupAssociation(EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        
        
        ApiResponse<Object> PostStudentClassGroupAssociationWithHttpInfo(EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
                        
        
        
        
        /// <summary>
        /// The id string and the body are separate arguments, and nothing in the signature ties
        /// them together, so the caller must pass a matching pair. ifMatch is optional here, as it
        /// is on delete.
        /// </summary>
        void PutStudentClassGroupAssociation(string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        
        
        ApiResponse<Object> PutStudentClassGroupAssociationWithHttpInfo(string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        
        /// <summary>
        /// From here on, each synchronous member has an Async twin with the same parameters in the
        /// same order. void becomes Task and a result type T becomes Task&lt;T&gt;. The detailed
        /// forms are named AsyncWithHttpInfo, with Async placed before WithHttpInfo.
        /// </summary>
        Task DeleteStudentClassGroupAssociationByIdAsync(string id, string ifMatch = null);
        
        
        Task<ApiResponse<Object>> DeleteStudentClassGroupAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        Task<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>> DeletesStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete>>> DeletesStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Takes the same seventeen-parameter list as the synchronous list call, so the same
        /// caution about positional arguments applies.
        /// </summary>
        Task<List<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<EdfixcrdcStudentClassGroupAssociation>>> GetStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        Task<EdfixcrdcStudentClassGroupAssociation> GetStudentClassGroupAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<EdfixcrdcStudentClassGroupAssociation>> GetStudentClassGroupAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Mirrors the synchronous partitions call: number first, then the window, filters, id and
        /// useSnapshot.
        /// </summary>
        Task<InlineResponse200> GetStudentClassGroupAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<InlineResponse200>> GetStudentClassGroupAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string classGroupName = null, long? communityProviderId = null, int? communityProviderLocationId = null, bool? specialNeedsProvidedIndicator = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        
        
        Task<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>> KeyChangesStudentClassGroupAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange>>> KeyChangesStudentClassGroupAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task PostStudentClassGroupAssociationAsync(EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        
        
        Task<ApiResponse<Object>> PostStudentClassGroupAssociationAsyncWithHttpInfo(EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation);
        
        
        /// <summary>
        /// Keeps the synchronous argument order of id, body, then the optional ifMatch.
        /// </summary>
        Task PutStudentClassGroupAssociationAsync(string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        
        
        Task<ApiResponse<Object>> PutStudentClassGroupAssociationAsyncWithHttpInfo(string id, EdfixcrdcStudentClassGroupAssociation studentClassGroupAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
