/*
 * Declares the client-side contract for one resource collection: deleting by id, reading a page or
 * a single item, reading the feeds of deleted items and of key changes, and creating or replacing
 * an item. Each operation comes in four forms, synchronous or Task-returning, and returning either
 * the bare payload or that payload wrapped in the SDK's ApiResponse type. The four forms of one
 * operation take identical parameter lists, so a caller can switch between them without touching
 * its arguments. Every paging and filter input is nullable and defaults to null, so callers pass
 * only what they need.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy both contracts; adding a member here
    /// breaks each implementing class until it supplies the new member, so a new operation means
    /// adding all four of its forms at once.
    /// </summary>
    public interface ILearningStandardCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the item's id as a string, unlike the int? filter on the list query; ifMatch
        /// defaults to null, so callers that do not hold a version value can leave it out.
        /// </summary>
        void DeleteLearningStandardCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns void, so within this
        /// interface it is the only delete form that hands anything back to the caller.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The two change-feed queries and the list query begin with the same five parameters in
        /// the same order (offset, limit, minChangeVersion, maxChangeVersion, totalCount); a
        /// positional call (0, 25) binds offset 0 and limit 25, and inserting another int? ahead of
        /// limit would rebind the 25 to it without a compile error.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> DeletesLearningStandardCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds learningStandardCategoryDescriptorId as an int? filter after totalCount, so
        /// snapshotIdentifier is seventh here but sixth in the two change-feed queries; a
        /// positional call copied between them will not line up.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both optional arguments are strings, so passing ifNoneMatch and snapshotIdentifier
        /// positionally in swapped order still compiles; named arguments avoid that.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes feed's parameter list but returns a different element type, so
        /// results of the two feeds cannot be collected in one typed list.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> KeyChangesLearningStandardCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostLearningStandardCategoryDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        /// <summary>
        /// The id and the model body are passed separately and nothing in the signature ties them
        /// together, so keeping them consistent rests on the caller and the implementation.
        /// </summary>
        void PutLearningStandardCategoryDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning forms repeat the operations above in the same order with the same
        /// parameter lists; a change to any synchronous signature has to be mirrored here to keep
        /// each pair in step.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>> KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLearningStandardCategoryDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        /// <summary>
        /// The last asynchronous pair mirrors Put; the AsyncWithHttpInfo form yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;, which must be awaited before the wrapped response
        /// can be read.
        /// </summary>
        System.Threading.Tasks.Task PutLearningStandardCategoryDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
    }
}
