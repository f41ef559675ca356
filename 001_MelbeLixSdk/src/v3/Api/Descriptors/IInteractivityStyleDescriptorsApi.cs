/*
 * Declares the client contract for interactivity style descriptor resources, in the same shape as
 * the other descriptor interfaces here. Six operations, namely delete by id, a list-returning
 * Deletes query, a filtered list query, get by id, create and replace, each come in a synchronous
 * and a Task-returning form. Each of those has a plain variant and a WithHttpInfo variant that
 * returns ApiResponse around the same payload type, or around Object where the plain variant is
 * void.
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
    /// Implementers take on IApiAccessor's members as well as the 24 declared here.
    /// </summary>
    public interface IInteractivityStyleDescriptorsApi : IApiAccessor
    {
        void DeleteInteractivityStyleDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The only delete-by-id form that returns a value, an ApiResponse&lt;Object&gt;, since the
        /// plain version is void.
        /// </summary>
        ApiResponse<Object> DeleteInteractivityStyleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Despite the name, this returns a list of descriptor models; its filters match the first
        /// four of GetInteractivityStyleDescriptors.
        /// </summary>
        List<RalvoBexInteractivityStyleDescriptor> DeletesInteractivityStyleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexInteractivityStyleDescriptor>> DeletesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount, a bool?, and interactivityStyleDescriptorId, an int?, to the shared
        /// filters; leaving every argument null calls it with no filters set.
        /// </summary>
        List<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        ApiResponse<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        /// <summary>
        /// Returns a single model rather than a list; the id is a string here, unlike the int?
        /// filter in the list query.
        /// </summary>
        RalvoBexInteractivityStyleDescriptor GetInteractivityStyleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostInteractivityStyleDescriptor(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        ApiResponse<Object> PostInteractivityStyleDescriptorWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Needs both the string id and the model, with ifMatch optional; Post, by contrast, takes
        /// the model alone.
        /// </summary>
        void PutInteractivityStyleDescriptor(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInteractivityStyleDescriptorWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        Task DeleteInteractivityStyleDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async overloads follow the pattern NameAsyncWithHttpInfo, with Async placed before
        /// WithHttpInfo, which callers searching by name should note.
        /// </summary>
        Task<ApiResponse<Object>> DeleteInteractivityStyleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexInteractivityStyleDescriptor>> DeletesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexInteractivityStyleDescriptor>>> DeletesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        Task<ApiResponse<List<RalvoBexInteractivityStyleDescriptor>>> GetInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        Task<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostInteractivityStyleDescriptorAsync(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        Task<ApiResponse<Object>> PostInteractivityStyleDescriptorAsyncWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        Task PutInteractivityStyleDescriptorAsync(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the 24 members; it mirrors PutInteractivityStyleDescriptorWithHttpInfo but
        /// returns a Task of the wrapper.
        /// </summary>
        Task<ApiResponse<Object>> PutInteractivityStyleDescriptorAsyncWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
    }
}
