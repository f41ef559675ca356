/*
 * Declares the client operations for education organization network records: delete by id, a
 * deleted-records feed, a filtered list, lookup by id, create and replace. Each operation exists
 * in blocking and Task-returning forms, each with a WithHttpInfo twin returning ApiResponse around
 * the same result. That gives four signatures per operation, and they must change together.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;

using DormeRel.Sdk.v3.Models.Resources;
namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// Inheriting IApiAccessor means implementers must satisfy that contract too.
    /// </summary>
    public interface IEducationOrganizationNetworksApi : IApiAccessor {
        void DeleteEducationOrganizationNetworkById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationNetworkByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument defaults to null. The int? paging pair and the long? change-version pair
        /// can each be swapped positionally without a compile error.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fewer filters than the association lists: educationOrganizationNetworkId (int?)
        /// and networkPurposeDescriptor (string) in sixth and seventh place, then
        /// snapshotIdentifier. There is no date filter and no id filter. For example, (0, 25) sets
        /// offset 0 and limit 25, leaving every filter null.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the id; ifNoneMatch is optional and is accepted only by this lookup and its
        /// variants.
        /// </summary>
        RalvoBexEducationOrganizationNetwork GetEducationOrganizationNetworksById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id or ifMatch.
        /// </summary>
        void PostEducationOrganizationNetwork(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        ApiResponse<Object> PostEducationOrganizationNetworkWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        /// <summary>
        /// Replace takes both an id and the model, plus an optional trailing ifMatch.
        /// </summary>
        void PutEducationOrganizationNetwork(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationNetworkWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        /// <summary>
        /// The async forms mirror the blocking forms one for one, returning Task or Task&lt;T&gt;
        /// around the same result types.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationNetworkByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse around the list, not the list itself.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> GetEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationNetworkAsync(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationNetworkAsyncWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task PutEducationOrganizationNetworkAsync(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationNetworkAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
    }
}
