/*
 * Defines the client operations for the RalvoBexTitleIPartAProgramServiceDescriptor resource:
 * removal by id, a feed of deletions, a filtered list, a single read, a create and an update.
 * Every operation is exposed in four forms that differ only in return shape, either the bare
 * result or an ApiResponse wrapper, and in whether the call returns a Task. Implementations share
 * nothing through this interface, so any member may be called on its own in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so anything typed as this interface can also be used wherever an
    /// IApiAccessor is expected.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is addressed by a string id, with an optional ifMatch value that defaults to
        /// null when not supplied.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The wrapper is typed ApiResponse&lt;Object&gt; because no model comes back from a
        /// delete; the same holds for create and update below.
        /// </summary>
        ApiResponse<Object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paged by offset and limit and bounded by minChangeVersion and maxChangeVersion, all
        /// nullable. The result is a list of the descriptor model rather than bare ids.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> DeletesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> DeletesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Shares its first four parameters, in the same order, with the deletions call, then adds
        /// totalCount and an integer descriptor id filter. A call with no arguments therefore
        /// passes six nulls.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        /// <summary>
        /// The synchronous form returns the model itself, while the WithHttpInfo form wraps it in
        /// ApiResponse&lt;RalvoBexTitleIPartAProgramServiceDescriptor&gt;. The optional ifNoneMatch
        /// is the only difference from delete's signature shape.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes just the model, with no id and no ifMatch, and returns void or
        /// ApiResponse&lt;Object&gt;. The caller does not get the stored model back through this
        /// call.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        ApiResponse<Object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        /// <summary>
        /// Update combines the string id, the model and an optional ifMatch. Both asynchronous
        /// forms return Task, so callers must await them to observe completion or a thrown failure.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
    }
}
