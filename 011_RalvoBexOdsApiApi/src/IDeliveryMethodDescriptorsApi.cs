/*
 * Declares every operation available on delivery method descriptor resources, each in four shapes:
 * a synchronous call returning the payload or nothing, a synchronous WithHttpInfo call returning
 * it wrapped in ApiResponse, and Task-based asynchronous versions of both. The four shapes of one
 * operation share the same parameters and defaults, so moving between them changes only the return
 * type.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must meet that contract too; code typed against
    /// this interface can be given any implementation.
    /// </summary>
    public interface IDeliveryMethodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only the string id; ifMatch defaults to null. Because the return is void, a caller
        /// that needs the response status or headers must use the WithHttpInfo variant below.
        /// </summary>
        void DeleteDeliveryMethodDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDeliveryMethodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional, so a call with none is valid. Offset and limit are nullable
        /// ints while the change version bounds are nullable longs, so values for one pair do not
        /// fit the other.
        /// </summary>
        List<DeletedResource> DeletesDeliveryMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDeliveryMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and an integer deliveryMethodDescriptorId to the paging and
        /// change-version arguments; that integer is a separate value from the string id taken by
        /// the ById, Put and Delete methods.
        /// </summary>
        List<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexDeliveryMethodDescriptor GetDeliveryMethodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id argument, whereas the Put method needs both an id and
        /// the model.
        /// </summary>
        void PostDeliveryMethodDescriptor(RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        ApiResponse<Object> PostDeliveryMethodDescriptorWithHttpInfo(RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        void PutDeliveryMethodDescriptor(string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDeliveryMethodDescriptorWithHttpInfo(string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member mirrors the synchronous member with the same base name: Task
        /// stands in for void and Task&lt;T&gt; for T, with identical parameters and null defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteDeliveryMethodDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDeliveryMethodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDeliveryMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDeliveryMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDeliveryMethodDescriptor>>> GetDeliveryMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDeliveryMethodDescriptorAsync(RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDeliveryMethodDescriptorAsyncWithHttpInfo(RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        System.Threading.Tasks.Task PutDeliveryMethodDescriptorAsync(string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDeliveryMethodDescriptorAsyncWithHttpInfo(string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
