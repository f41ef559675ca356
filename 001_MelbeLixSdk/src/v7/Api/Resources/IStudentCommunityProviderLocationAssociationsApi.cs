/*
 * Declares the client contract for student community provider location associations, with the same
 * eight operations and the same four shapes per operation as the class group contract. Each
 * operation has a plain synchronous call, a synchronous WithHttpInfo call returning ApiResponse,
 * and asynchronous Task twins of both with identical parameters, making 32 members. The read
 * operations share a change-version window and end with useSnapshot. The list and partitions calls
 * carry a filter set that differs from the class group one: classGroupName and
 * specialNeedsProvidedIndicator are absent, and enrollmentStatus is added.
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
    /// Extends IApiAccessor, so an implementer provides that interface's members as well as these
    /// 32. The synchronous and asynchronous regions match member for member. Because both Models
    /// namespaces are imported, a type name declared in both would be ambiguous here.
    /// </summary>
    public interface IStudentCommunityProviderLocationAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Identifies the record by a string id and takes an optional ifMatch defaulting to null.
        /// The void return gives the caller nothing, while the WithHttpInfo form below returns an
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentCommunityProviderLocationAssociationById(string id, string ifMatch = null);
        
        
        ApiResponse<Object> DeleteStudentCommunityProviderLocationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
                        
        
        
        
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete
        /// records. Its six parameters appear in the same order as on the KeyChanges call: offset,
        /// limit, minChangeVersion, maxChangeVersion, totalCount and useSnapshot.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete> DeletesStudentCommunityProviderLocationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes sixteen optional parameters: paging, the change-version window and totalCount,
        /// then the filters in the order beginDate, communityProviderId,
        /// communityProviderLocationId, studentUniqueId, reasonExitedDescriptor, endDate,
        /// enrollmentStatus, followed by id and useSnapshot. Adjacent studentUniqueId and
        /// reasonExitedDescriptor are both strings, so swapping them in a positional call compiles
        /// and silently filters on the wrong field. communityProviderId is a long while
        /// communityProviderLocationId is an int, and id is a string, so the three identifiers are
        /// not interchangeable.
        /// </summary>
        List<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Has exactly the plain list call's parameter list. Any new filter must be added here, in
        /// the plain form and in both asynchronous forms at the same position.
        /// </summary>
        ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, then useSnapshot last,
        /// matching the class group contract's lookup.
        /// </summary>
        EdfixcrdcStudentCommunityProviderLocationAssociation GetStudentCommunityProviderLocationAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes number in place of offset, limit, pageToken, pageSize and totalCount, and
        /// otherwise keeps the list call's window, filters, enrollmentStatus, id and useSnapshot in
        /// the same order. It returns InlineResponse200, the same type the class group partitions
        /// call returns, unlike the per-resource model types used elsewhere.
        /// </summary>
        InlineResponse200 GetStudentCommunityProviderLocationAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        ApiResponse<InlineResponse200> GetStudentCommunityProviderLocationAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange
        /// records. It accepts no resource filters, only paging, the window, totalCount and
        /// useSnapshot.
        /// </summary>
        List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange> KeyChangesStudentCommunityProviderLocationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

                        
        
        
        /// <summary>
        /// Takes only the body: no id and no ifMatch. Nothing about the created record is returned
        /// by this void form.
        /// </summary>
        void PostStudentCommunityProviderLocationAssociation(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
        
        
        ApiResponse<Object> PostStudentCommunityProviderLocationAssociationWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
                        
        
        
        
        /// <summary>
        /// The id string and the body are passed separately, and nothing in the signature ensures
        /// they refer to the same record. ifMatch is optional and defaults to null.
        /// </summary>
        void PutStudentCommunityProviderLocationAssociation(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
        
        
        ApiResponse<Object> PutStudentCommunityProviderLocationAssociationWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        
        /// <summary>
        /// From here on, every member is the Task-returning twin of a synchronous one, with an
        /// unchanged parameter list. void maps to Task, T maps to Task&lt;T&gt;, and detailed forms
        /// end in AsyncWithHttpInfo.
        /// </summary>
        Task DeleteStudentCommunityProviderLocationAssociationByIdAsync(string id, string ifMatch = null);
        
        
        Task<ApiResponse<Object>> DeleteStudentCommunityProviderLocationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>>> DeletesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Takes the same sixteen parameters as the synchronous list call, so named arguments avoid
        /// the same positional mix-ups.
        /// </summary>
        Task<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>>> GetStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        Task<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        
        /// <summary>
        /// Has the synchronous partitions parameter list unchanged, with number first and
        /// useSnapshot last.
        /// </summary>
        Task<InlineResponse200> GetStudentCommunityProviderLocationAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<InlineResponse200>> GetStudentCommunityProviderLocationAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, bool? useSnapshot = null);
        
        
        Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>>> KeyChangesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        
        Task PostStudentCommunityProviderLocationAssociationAsync(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
        
        
        Task<ApiResponse<Object>> PostStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
        
        
        /// <summary>
        /// Keeps the synchronous order of id, body, then the optional ifMatch.
        /// </summary>
        Task PutStudentCommunityProviderLocationAssociationAsync(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
        
        
        Task<ApiResponse<Object>> PutStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
