/*
 * Declares the operations a client object offers for entry grade level reason descriptor records:
 * remove by id, list removals, list and fetch, create and replace. Every operation has a plain
 * form and a WithHttpInfo form, and each of those has an Async counterpart, giving twenty-four
 * members. Callers choose the WithHttpInfo variants when they need the ApiResponse wrapper instead
 * of just the payload, and the Async variants when they want a Task.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so code holding this interface can also use whatever that contract
    /// declares without a cast.
    /// </summary>
    public interface IEntryGradeLevelReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removal by a string id. The optional ifMatch string defaults to null, and the
        /// WithHttpInfo twin wraps the otherwise empty result in ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteEntryGradeLevelReasonDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of descriptors, not void, even though the name reads like a removal.
        /// offset, limit and the two change-version bounds are all int? and may each be left out.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> DeletesEntryGradeLevelReasonDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the four filters above with a bool? totalCount and an int?
        /// entryGradeLevelReasonDescriptorId. That id is an integer, unlike the string id used by
        /// the by-id members.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);
        ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);
        /// <summary>
        /// Returns a single descriptor looked up by the string id, with an optional ifNoneMatch
        /// string.
        /// </summary>
        RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the descriptor object, while replace below also needs the string id
        /// and an optional ifMatch. Neither plain form returns a value.
        /// </summary>
        void PostEntryGradeLevelReasonDescriptor (RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        ApiResponse<Object> PostEntryGradeLevelReasonDescriptorWithHttpInfo (RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        /// <summary>
        /// Argument order here is id, then body, then ifMatch. Because ifMatch is optional and
        /// trailing, positional calls can stop after the body.
        /// </summary>
        void PutEntryGradeLevelReasonDescriptor (string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEntryGradeLevelReasonDescriptorWithHttpInfo (string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts begin here, with the same parameters and defaults as the synchronous
        /// members. Each result is wrapped in Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEntryGradeLevelReasonDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> DeletesEntryGradeLevelReasonDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Async listing with the same six nullable filters as its synchronous form. It returns
        /// Task&lt;List&lt;RalvoBexEntryGradeLevelReasonDescriptor&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEntryGradeLevelReasonDescriptorAsync (RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo (RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        System.Threading.Tasks.Task PutEntryGradeLevelReasonDescriptorAsync (string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    }
}
