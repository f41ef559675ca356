/*
 * Declares the contract for working with indicator level descriptor records through the SDK
 * client, with no logic or state of its own. Seven operations appear here: delete by id, list
 * deletions, list records, get by id, list key changes, create and replace. Each one comes in four
 * forms: a plain synchronous call, a synchronous WithHttpInfo call returning ApiResponse, and
 * asynchronous Task versions of both. Every optional argument is nullable and defaults to null, so
 * callers pass only what they need. Implementations must also satisfy IApiAccessor, which this
 * interface extends.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementation has to supply all 28 members below, plus whatever IApiAccessor requires.
    /// Sync and async members pair up one-to-one by name, and the async names insert Async before
    /// any WithHttpInfo suffix.
    /// </summary>
    public interface IIndicatorLevelDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the id as a string and returns nothing, and ifMatch stays null when the caller
        /// omits it. The WithHttpInfo twin below takes the same inputs and returns
        /// ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        void DeleteIndicatorLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteIndicatorLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-change Delete entries rather than descriptor models. The paging and
        /// change-window arguments share names and types with the other two list calls. The version
        /// bounds are long?, while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete> DeletesIndicatorLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>> DeletesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list call with a filter on the record key, and that key is an int?
        /// here. The by-id calls take a string id instead, and the interface declares no conversion
        /// between the two.
        /// </summary>
        List<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries ifNoneMatch where the delete and put calls carry ifMatch. snapshotIdentifier
        /// appears on this call and every other read, but on none of the three writes.
        /// </summary>
        RalvoBexIndicatorLevelDescriptor GetIndicatorLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as the deletions call, but its entries are of the KeyChange
        /// tracked-change type.
        /// </summary>
        List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange> KeyChangesIndicatorLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>> KeyChangesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id, no conditional argument and no snapshot. The
        /// plain form returns void, so any response detail has to come from the WithHttpInfo form.
        /// </summary>
        void PostIndicatorLevelDescriptor(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        ApiResponse<Object> PostIndicatorLevelDescriptorWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        /// <summary>
        /// Replace passes the id apart from the model. The interface does not tie the id argument
        /// to any key held inside the model.
        /// </summary>
        void PutIndicatorLevelDescriptor(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutIndicatorLevelDescriptorWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms start here. Each returns Task or Task&lt;T&gt; over the same result type
        /// as its synchronous counterpart, in the same order as above.
        /// </summary>
        System.Threading.Tasks.Task DeleteIndicatorLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteIndicatorLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>> DeletesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>>> DeletesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorLevelDescriptor>>> GetIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>> KeyChangesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>>> KeyChangesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostIndicatorLevelDescriptorAsync(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostIndicatorLevelDescriptorAsyncWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task PutIndicatorLevelDescriptorAsync(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutIndicatorLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
    }
}
