/*
 * Declares the client contract for participation descriptor records. It has six operations, named
 * delete by id, list deletes, list, get by id, post and put. Each is offered as a plain or
 * WithHttpInfo form, and each of those as a sync or Task-returning async version. Compared with
 * the parent contract, the list query here has only one field filter.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementations take on that contract too, alongside the 24 methods
    /// declared here.
    /// </summary>
    public interface IParticipationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch defaults to null. The plain form returns nothing, and the
        /// WithHttpInfo form below returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteParticipationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteParticipationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Has the same five optional arguments as the other Deletes methods in these interfaces.
        /// None of them is a participation descriptor field.
        /// </summary>
        List<RalvoBex.OdsApi.Model.DeletedResource> DeletesParticipationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments: the paging pair as int?, the change-version pair as long?,
        /// totalCount as bool?, participationDescriptorId as int? and snapshotIdentifier as a
        /// string. This filter id is an int?, while the id on the ById methods is a string.
        /// </summary>
        List<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor> GetParticipationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required string id, plus ifNoneMatch and snapshotIdentifier, which both default
        /// to null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor GetParticipationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record, which has no default.
        /// </summary>
        void PostParticipationDescriptor(RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor);
        ApiResponse<Object> PostParticipationDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// id and the record are both required. Only ifMatch is optional.
        /// </summary>
        void PutParticipationDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async methods below follow the sync ones one for one, with the same parameters and
        /// defaults. The return type is wrapped in Task, or is plain Task where the sync form is
        /// void.
        /// </summary>
        Task DeleteParticipationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParticipationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares all seven optional arguments with GetParticipationDescriptors, in the same order.
        /// </summary>
        Task<List<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostParticipationDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor);
        Task<ApiResponse<Object>> PostParticipationDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor);
        Task PutParticipationDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutParticipationDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
    }
}
