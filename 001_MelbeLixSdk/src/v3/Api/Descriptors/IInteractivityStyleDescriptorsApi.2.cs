/*
 * Defines the client contract for RalvoBexInteractivityStyleDescriptor records over six
 * operations: delete by string id, a Deletes list call, a filtered list query, read by id, create
 * with Post and replace with Put. The same six appear first as blocking members and then as
 * Task-returning Async members. Within each group, a WithHttpInfo twin returns ApiResponse<T>
 * rather than the bare result. Nothing here holds state, and the calls can be made in any order.
 */
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means any implementation carries that contract alongside these 24
    /// methods.
    /// </summary>
    public interface IInteractivityStyleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Optional ifMatch is null unless given. Being void, this form reports no result, so
        /// success is signalled only by returning normally.
        /// </summary>
        void DeleteInteractivityStyleDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteInteractivityStyleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the descriptor model, filtered by paging and by a minimum/maximum
        /// change version. Any filter left null is omitted as an argument rather than sent as zero.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor> DeletesInteractivityStyleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>> DeletesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount (bool?) and interactivityStyleDescriptorId (int?) to the Deletes
        /// filters. The numeric id here differs in type from the string id used by the by-id
        /// members.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        /// <summary>
        /// The string id passed here is the same kind of key that the delete and Put members take,
        /// so a value read from one can be used with the others.
        /// </summary>
        RalvoBexInteractivityStyleDescriptor GetInteractivityStyleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostInteractivityStyleDescriptor(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        ApiResponse<object> PostInteractivityStyleDescriptorWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Put requires both the id and a full model, while ifMatch stays optional at the end.
        /// </summary>
        void PutInteractivityStyleDescriptor(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        ApiResponse<object> PutInteractivityStyleDescriptorWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// Async section: parameter lists and defaults mirror the blocking members one for one.
        /// </summary>
        System.Threading.Tasks.Task DeleteInteractivityStyleDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteInteractivityStyleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>> DeletesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The wrapped list result nests three generic layers,
        /// Task&lt;ApiResponse&lt;List&lt;T&gt;&gt;&gt;; awaiting yields the ApiResponse, not the
        /// list itself.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>>> DeletesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>>> GetInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// As with the blocking read, ifNoneMatch is the optional second argument after id.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostInteractivityStyleDescriptorAsync(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostInteractivityStyleDescriptorAsyncWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task PutInteractivityStyleDescriptorAsync(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;object&gt; again serves as the write result, matching the delete and Post
        /// info variants.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutInteractivityStyleDescriptorAsyncWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
    }
}
