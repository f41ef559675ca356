/*
 * Repeats the seven-operation contract for indicator descriptors, pairing each synchronous call
 * with an Async twin and each plain call with a WithHttpInfo twin. Reads and writes share only
 * model types: RalvoBexIndicatorDescriptor serves as the by-id and list result and as the Post and
 * Put input, while deletes and key changes use their own tracked-change types.
 */
using RalvoBex.MN.Sdk.Client;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor and adds 28 members with no default implementations.
    /// </summary>
    public interface IIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string, and only ifMatch may be left out.
        /// </summary>
        void DeleteIndicatorDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional, so DeletesIndicatorDescriptors() with no arguments
        /// passes six nulls.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorDelete> DeletesIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorDelete>> DeletesIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// indicatorDescriptorId is an int? filter that appears only on this list read and its
        /// async twins.
        /// </summary>
        List<Models.Descriptors.RalvoBexIndicatorDescriptor> GetIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexIndicatorDescriptor. snapshotIdentifier comes last here, as in every
        /// read method of this interface.
        /// </summary>
        Models.Descriptors.RalvoBexIndicatorDescriptor GetIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the Deletes list in every parameter but returns key-change records instead.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorKeyChange> KeyChangesIndicatorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorKeyChange>> KeyChangesIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model as its only argument, unlike Put, which also requires an id.
        /// </summary>
        void PostIndicatorDescriptor(Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because creation has no typed result in this contract.
        /// </summary>
        ApiResponse<object> PostIndicatorDescriptorWithHttpInfo(Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor);
        /// <summary>
        /// ifMatch is optional and trails the model, so PutIndicatorDescriptor(id, model) is valid.
        /// </summary>
        void PutIndicatorDescriptor(string id, Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        ApiResponse<object> PutIndicatorDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The async section repeats the synchronous list operation for operation, with the same
        /// parameter names and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorDelete>> DeletesIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorDelete>>> DeletesIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task&lt;List&lt;RalvoBexIndicatorDescriptor&gt;&gt; yields on await the same list that
        /// GetIndicatorDescriptors returns directly.
        /// </summary>
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.RalvoBexIndicatorDescriptor>>> GetIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorKeyChange>> KeyChangesIndicatorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIndicatorDescriptorKeyChange>>> KeyChangesIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostIndicatorDescriptorAsync(Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIndicatorDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor);
        System.Threading.Tasks.Task PutIndicatorDescriptorAsync(string id, Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// This last member's result type, Task&lt;ApiResponse&lt;object&gt;&gt;, is shared by
        /// every async write with HTTP info in this interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutIndicatorDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
    }
}
