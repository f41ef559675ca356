/*
 * Defines the same seven-operation, four-variant client shape for incident location descriptors,
 * with model types prefixed RalvoBex instead of Mn. Reads come as three list kinds (live records,
 * tracked deletes and key changes) plus a fetch by id, and the writes are delete, post and put.
 * The interface holds no state, so each call carries everything it needs in its own arguments.
 */
using RalvoBex.MN.Sdk.Client;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// A class implementing this interface must supply all 28 members plus whatever IApiAccessor
    /// requires.
    /// </summary>
    public interface IIncidentLocationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so DeleteIncidentLocationDescriptorById(id) is a complete
        /// call.
        /// </summary>
        void DeleteIncidentLocationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIncidentLocationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Its element type is a tracked-delete record, not the descriptor model, so these results
        /// cannot be passed to Post or Put.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorDelete> DeletesIncidentLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorDelete>> DeletesIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The seven optional arguments are positional and several share a type, so
        /// GetIncidentLocationDescriptors(100) sets offset to 100, not limit. Named arguments such
        /// as limit: 100 avoid that.
        /// </summary>
        List<Models.Descriptors.RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where Delete and Put take ifMatch. The returned model is the same type
        /// that Post and Put accept.
        /// </summary>
        Models.Descriptors.RalvoBexIncidentLocationDescriptor GetIncidentLocationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records, a third element type distinct from both the live model and
        /// the delete record.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorKeyChange> KeyChangesIncidentLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorKeyChange>> KeyChangesIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain form returns void, so this overload hands nothing back to the caller.
        /// </summary>
        void PostIncidentLocationDescriptor(Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        ApiResponse<object> PostIncidentLocationDescriptorWithHttpInfo(Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        /// <summary>
        /// The string id comes first, then the model, then the optional ifMatch. Reordering these
        /// would break positional callers.
        /// </summary>
        void PutIncidentLocationDescriptor(string id, Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        ApiResponse<object> PutIncidentLocationDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        /// <summary>
        /// An async delete without HTTP info completes as a plain Task with no result to read.
        /// </summary>
        System.Threading.Tasks.Task DeleteIncidentLocationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIncidentLocationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorDelete>> DeletesIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorDelete>>> DeletesIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse wrapping the list, the same result type that
        /// GetIncidentLocationDescriptorsWithHttpInfo returns synchronously.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.RalvoBexIncidentLocationDescriptor>>> GetIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorKeyChange>> KeyChangesIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexIncidentLocationDescriptorKeyChange>>> KeyChangesIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostIncidentLocationDescriptorAsync(Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIncidentLocationDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        System.Threading.Tasks.Task PutIncidentLocationDescriptorAsync(string id, Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async Put with HTTP info yields Task&lt;ApiResponse&lt;object&gt;&gt;, which mirrors
        /// the synchronous PutIncidentLocationDescriptorWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutIncidentLocationDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
    }
}
