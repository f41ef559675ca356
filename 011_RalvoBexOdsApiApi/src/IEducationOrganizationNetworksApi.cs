/*
 * Declares the client contract for education organization network resources. It has six
 * operations, each appearing as a synchronous and a Task-returning member, and each of those as a
 * plain call and an ApiResponse<T>-returning WithHttpInfo call, for 24 members. The list query
 * filters only by educationOrganizationNetworkId and networkPurposeDescriptor. Unlike the
 * association lists beside it, it has no id filter and no date range.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementation must also meet IApiAccessor, since this interface extends it.
    /// </summary>
    public interface IEducationOrganizationNetworksApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is keyed by the string id, with an optional ifMatch left null when not
        /// supplied.
        /// </summary>
        void DeleteEducationOrganizationNetworkById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationNetworkByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The parameter set matches the deletion listings of the other resource interfaces
        /// exactly, and the entries come back as DeletedResource rather than as network models.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// networkPurposeDescriptor is a plain string, so this signature does not constrain its
        /// form. totalCount is bool? and, like every other filter, defaults to null; a single
        /// filter is passed by name because it follows five optional parameters.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single network model; ifNoneMatch and snapshotIdentifier are both optional.
        /// </summary>
        RalvoBexEducationOrganizationNetwork GetEducationOrganizationNetworksById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the network model, and neither return form carries a typed resource back.
        /// </summary>
        void PostEducationOrganizationNetwork(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        ApiResponse<Object> PostEducationOrganizationNetworkWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        /// <summary>
        /// Replacement takes the id separately from the model, with an optional ifMatch in last
        /// place.
        /// </summary>
        void PutEducationOrganizationNetwork(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationNetworkWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        /// <summary>
        /// From here every synchronous member is repeated as a Task-returning version with the same
        /// parameters and defaults, and none accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationNetworkByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> GetEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationNetworkAsync(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationNetworkAsyncWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task PutEducationOrganizationNetworkAsync(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationNetworkAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
    }
}
