/*
 * Declares the client contract for the incident time code list, giving each of its seven
 * operations four entry points: synchronous and asynchronous, each with and without an ApiResponse
 * wrapper. The collection read, the deleted-record read and the key-change read share offset,
 * limit, the change version bounds, totalCount and snapshotIdentifier, and only the collection
 * read adds a numeric id filter. Writes take an MnTimeOfIncidentDescriptor model. The update and
 * delete operations also accept an optional ifMatch string.
 */
using System.Collections.Generic;

using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Contract for the incident time code list. Its models and tracked change types carry the Mn
    /// prefix instead of RalvoBex, but the operations match the other descriptor contracts.
    /// </summary>
    public interface ITimeOfIncidentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id comes first and ifMatch second, so calling
        /// DeleteTimeOfIncidentDescriptorById(id) passes null as the second argument.
        /// </summary>
        void DeleteTimeOfIncidentDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteTimeOfIncidentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted records come back as TrackedChangesMnTimeOfIncidentDescriptorDelete items. That
        /// element type differs from the collection read's, so the two results cannot share one
        /// typed list.
        /// </summary>
        List<TrackedChangesMnTimeOfIncidentDescriptorDelete> DeletesTimeOfIncidentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnTimeOfIncidentDescriptorDelete>> DeletesTimeOfIncidentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// timeOfIncidentDescriptorId sits sixth, before snapshotIdentifier, whereas the deleted
        /// and key-change reads have snapshotIdentifier sixth. Positional arguments copied between
        /// them therefore shift by one.
        /// </summary>
        List<MnTimeOfIncidentDescriptor> GetTimeOfIncidentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? timeOfIncidentDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnTimeOfIncidentDescriptor>> GetTimeOfIncidentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? timeOfIncidentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model. ifNoneMatch and snapshotIdentifier are optional strings that
        /// follow the required id.
        /// </summary>
        MnTimeOfIncidentDescriptor GetTimeOfIncidentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnTimeOfIncidentDescriptor> GetTimeOfIncidentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key change reads return TrackedChangesMnTimeOfIncidentDescriptorKeyChange items and take
        /// the same six optional arguments as the deleted read.
        /// </summary>
        List<TrackedChangesMnTimeOfIncidentDescriptorKeyChange> KeyChangesTimeOfIncidentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnTimeOfIncidentDescriptorKeyChange>> KeyChangesTimeOfIncidentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model and, unlike Put, passes no id.
        /// </summary>
        void PostTimeOfIncidentDescriptor(MnTimeOfIncidentDescriptor timeOfIncidentDescriptor);
        ApiResponse<object> PostTimeOfIncidentDescriptorWithHttpInfo(MnTimeOfIncidentDescriptor timeOfIncidentDescriptor);
        /// <summary>
        /// The id and the model are both required, and ifMatch is last and optional.
        /// </summary>
        void PutTimeOfIncidentDescriptor(string id, MnTimeOfIncidentDescriptor timeOfIncidentDescriptor, string ifMatch = null);
        ApiResponse<object> PutTimeOfIncidentDescriptorWithHttpInfo(string id, MnTimeOfIncidentDescriptor timeOfIncidentDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member has an Async counterpart with the same parameters
        /// and defaults, returning Task or Task&lt;T&gt;. The WithHttpInfo variants wrap T in
        /// ApiResponse and use ApiResponse&lt;object&gt; where the plain form returns nothing.
        /// </summary>
        System.Threading.Tasks.Task DeleteTimeOfIncidentDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTimeOfIncidentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnTimeOfIncidentDescriptorDelete>> DeletesTimeOfIncidentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnTimeOfIncidentDescriptorDelete>>> DeletesTimeOfIncidentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same seven arguments in the same order as the synchronous collection read, so
        /// a named call like GetTimeOfIncidentDescriptorsAsync(offset: 0, limit: 50) binds
        /// identically.
        /// </summary>
        System.Threading.Tasks.Task<List<MnTimeOfIncidentDescriptor>> GetTimeOfIncidentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? timeOfIncidentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnTimeOfIncidentDescriptor>>> GetTimeOfIncidentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? timeOfIncidentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnTimeOfIncidentDescriptor> GetTimeOfIncidentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnTimeOfIncidentDescriptor>> GetTimeOfIncidentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnTimeOfIncidentDescriptorKeyChange>> KeyChangesTimeOfIncidentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnTimeOfIncidentDescriptorKeyChange>>> KeyChangesTimeOfIncidentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTimeOfIncidentDescriptorAsync(MnTimeOfIncidentDescriptor timeOfIncidentDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTimeOfIncidentDescriptorAsyncWithHttpInfo(MnTimeOfIncidentDescriptor timeOfIncidentDescriptor);
        /// <summary>
        /// The async Put keeps the order id, model, ifMatch, matching the synchronous form, so
        /// moving a call from sync to async needs only the name change and an await.
        /// </summary>
        System.Threading.Tasks.Task PutTimeOfIncidentDescriptorAsync(string id, MnTimeOfIncidentDescriptor timeOfIncidentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTimeOfIncidentDescriptorAsyncWithHttpInfo(string id, MnTimeOfIncidentDescriptor timeOfIncidentDescriptor, string ifMatch = null);
    }
}
