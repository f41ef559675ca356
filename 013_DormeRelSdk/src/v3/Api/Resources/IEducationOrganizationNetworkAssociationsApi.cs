/*
 * Declares the client surface for education organization network association records: removal by
 * id, a deleted-records feed, a filtered list, lookup by id, create and replace. Every operation
 * appears four times: as a blocking call, as a blocking WithHttpInfo call that wraps the same
 * result in ApiResponse, and as Task-returning versions of both. The four parameter lists are
 * identical, and they have to stay that way when one changes.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;

using DormeRel.Sdk.v3.Models.Resources;
namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// A class implementing this interface must also implement IApiAccessor, since the interface
    /// inherits from it.
    /// </summary>
    public interface IEducationOrganizationNetworkAssociationsApi : IApiAccessor {
        void DeleteEducationOrganizationNetworkAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging, change-version and snapshot arguments. This call has no entity
        /// filters, unlike the list query below.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eleven optional arguments. First come the four paging and change-version ones
        /// shared with the deletes feed, then totalCount. Next are memberEducationOrganizationId
        /// and educationOrganizationNetworkId (both int?), then the two dates, then id and
        /// snapshotIdentifier. For example, (null, null, null, null, null, 5) sets
        /// memberEducationOrganizationId to 5, and swapping the two int? ids would still compile.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required, whereas the list's id filter is optional; both are strings.
        /// </summary>
        RalvoBexEducationOrganizationNetworkAssociation GetEducationOrganizationNetworkAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create carries only the model; it takes no id and no ifMatch.
        /// </summary>
        void PostEducationOrganizationNetworkAssociation(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// Write operations have no payload, so their WithHttpInfo forms return
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> PostEducationOrganizationNetworkAssociationWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// Replace needs both the id and the model, with ifMatch last.
        /// </summary>
        void PutEducationOrganizationNetworkAssociation(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationNetworkAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        /// <summary>
        /// The async forms start here and match the blocking signatures argument for argument.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationNetworkAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The result nests Task, ApiResponse and List, so awaiting it yields the wrapper, and the
        /// list sits inside that wrapper.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationNetworkAssociationAsync(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        System.Threading.Tasks.Task PutEducationOrganizationNetworkAssociationAsync(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
    }
}
