/*
 * Declares the client contract for placement type descriptors. It covers six operations: delete by
 * id, the Deletes listing, list, get by id, create and update. Each operation comes in four forms:
 * a synchronous call returning the payload, a synchronous WithHttpInfo call returning ApiResponse
 * typed by that payload, and the asynchronous Task-returning twins of both. Every model passed or
 * returned is NePlacementTypeDescriptor, singly or in a List. The interface itself imposes no
 * order of calls.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IPlacementTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, whereas the list call's placementTypeDescriptorId filter is int?.
        /// ifMatch defaults to null, so a caller may leave it out.
        /// </summary>
        void DeletePlacementTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePlacementTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All four filters are nullable ints defaulting to null, so any subset may be given by
        /// named argument. For example, DeletesPlacementTypeDescriptors(limit: 50) leaves offset
        /// and both change-version bounds null. The types set no range, so zero or negative values
        /// still compile.
        /// </summary>
        List<NePlacementTypeDescriptor> DeletesPlacementTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NePlacementTypeDescriptor>> DeletesPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        List<NePlacementTypeDescriptor> GetPlacementTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        ApiResponse<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        /// <summary>
        /// This call takes ifNoneMatch, not the ifMatch used by the delete and update calls.
        /// </summary>
        NePlacementTypeDescriptor GetPlacementTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, unlike the update below. The plain form
        /// returns nothing, and its WithHttpInfo twin returns ApiResponse&lt;object&gt;.
        /// </summary>
        void PostPlacementTypeDescriptor(NePlacementTypeDescriptor placementTypeDescriptor);
        ApiResponse<object> PostPlacementTypeDescriptorWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        void PutPlacementTypeDescriptor(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlacementTypeDescriptorWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeletePlacementTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePlacementTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<NePlacementTypeDescriptor>> DeletesPlacementTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<NePlacementTypeDescriptor>>> DeletesPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<NePlacementTypeDescriptor>>> GetPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        System.Threading.Tasks.Task<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPlacementTypeDescriptorAsync(NePlacementTypeDescriptor placementTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPlacementTypeDescriptorAsyncWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        System.Threading.Tasks.Task PutPlacementTypeDescriptorAsync(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutPlacementTypeDescriptorAsyncWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
    }
}
