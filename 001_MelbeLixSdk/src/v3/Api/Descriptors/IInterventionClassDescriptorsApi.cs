/*
 * Declares the client contract for intervention class descriptor resources. Six operations are
 * offered: delete by id, a list-returning Deletes query, a filtered list query, get by id, create
 * and replace. Each appears in synchronous and Task-returning forms, and each form has a plain
 * variant plus a WithHttpInfo variant returning ApiResponse of the same payload, or of Object for
 * void ones. Nothing in the interface carries state or requires calls in a set order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Adds 24 members on top of IApiAccessor; any implementer must provide them all.
    /// </summary>
    public interface IInterventionClassDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void; ifMatch is optional, defaulting to null, as it is on every Delete and Put member
        /// here.
        /// </summary>
        void DeleteInterventionClassDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionClassDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of intervention class descriptor models and accepts only offset, limit
        /// and the change-version bounds.
        /// </summary>
        List<RalvoBexInterventionClassDescriptor> DeletesInterventionClassDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexInterventionClassDescriptor>> DeletesInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the widest filter set in the interface: the four shared ones plus totalCount and
        /// interventionClassDescriptorId, all defaulting to null.
        /// </summary>
        List<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        ApiResponse<List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        /// <summary>
        /// Returns one model by string id; ifNoneMatch is optional.
        /// </summary>
        RalvoBexInterventionClassDescriptor GetInterventionClassDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Accepts only the model; any result beyond success or failure is reachable only through
        /// the WithHttpInfo variant's ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostInterventionClassDescriptor(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        ApiResponse<Object> PostInterventionClassDescriptorWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        /// <summary>
        /// Unlike Post, needs the string id alongside the model.
        /// </summary>
        void PutInterventionClassDescriptor(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInterventionClassDescriptorWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each member is the Task-returning twin of one above, with the same
        /// parameters and defaults.
        /// </summary>
        Task DeleteInterventionClassDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionClassDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexInterventionClassDescriptor>> DeletesInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexInterventionClassDescriptor>>> DeletesInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        Task<ApiResponse<List<RalvoBexInterventionClassDescriptor>>> GetInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        Task<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async by-id fetch wrapped in ApiResponse; the payload type matches
        /// GetInterventionClassDescriptorsById.
        /// </summary>
        Task<ApiResponse<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostInterventionClassDescriptorAsync(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        Task<ApiResponse<Object>> PostInterventionClassDescriptorAsyncWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        Task PutInterventionClassDescriptorAsync(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member; it is the async WithHttpInfo form of PutInterventionClassDescriptor.
        /// </summary>
        Task<ApiResponse<Object>> PutInterventionClassDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
    }
}
