/*
 * Declares the client contract for gradebook entry type descriptors
 * (RalvoBexGradebookEntryTypeDescriptor). It follows the same layout as the other descriptor
 * interfaces: single-object delete, get, post and put, and three paged listings returning
 * descriptors, TrackedChanges delete entries and TrackedChanges key-change entries. Every
 * operation has a plain and a WithHttpInfo form, the latter returning ApiResponse around the plain
 * form's payload, and each of those has a Task-based async twin. The members share no state
 * declared here, and none must be called before another. Optional arguments are nullable types
 * defaulting to null.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using RestSharp;
using MelbeLix.Sdk.v6.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations must also provide that interface's members.
    /// Because every member here is abstract, any signature change must be mirrored in every
    /// implementing class.
    /// </summary>
    public interface IGradebookEntryTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        #region Synchronous Operations
        
        
        /// <summary>
        /// No return value. Use the WithHttpInfo variant to receive the ApiResponse wrapper. The id
        /// argument is a string, unlike the int? gradebookEntryTypeDescriptorId filter on the list
        /// getter.
        /// </summary>
        void DeleteGradebookEntryTypeDescriptorById(string id, string ifMatch = null);
        
        
        /// <summary>
        /// The wrapper's type argument is object because the delete itself yields no typed payload.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteGradebookEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// All six parameters are optional and nullable. Passing 0 for offset differs from omitting
        /// it, since an omitted value arrives as null. Defaults are baked into callers at compile
        /// time, so altering one requires rebuilding them.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorDelete> DeletesGradebookEntryTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Returns the same list as the plain form, inside ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorDelete>> DeletesGradebookEntryTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Adds gradebookEntryTypeDescriptorId between totalCount and snapshotIdentifier, which the
        /// delete and key-change listings lack. A positional caller wanting only a snapshot must
        /// pass null for the id, e.g. GetGradebookEntryTypeDescriptors(null, null, null, null,
        /// null, null, "s"). Named arguments avoid this.
        /// </summary>
        System.Collections.Generic.List<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradebookEntryTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Has the same seven parameters and order as the plain list getter.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradebookEntryTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Looks up by string id. ifNoneMatch and snapshotIdentifier are both optional and null
        /// when not supplied.
        /// </summary>
        RalvoBexGradebookEntryTypeDescriptor GetGradebookEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same signature shape as DeletesGradebookEntryTypeDescriptors; only the element type of
        /// the result list differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorKeyChange> KeyChangesGradebookEntryTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorKeyChange>> KeyChangesGradebookEntryTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes just the body object, with no id and no optional arguments.
        /// </summary>
        void PostGradebookEntryTypeDescriptor(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PostGradebookEntryTypeDescriptorWithHttpInfo(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        
        
        /// <summary>
        /// The id is a separate argument from the body object; ifMatch is optional and defaults to
        /// null.
        /// </summary>
        void PutGradebookEntryTypeDescriptor(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        
        
        /// <summary>
        /// Mirrors the plain put but returns ApiResponse&lt;object&gt;, since the put has no typed
        /// result.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> PutGradebookEntryTypeDescriptorWithHttpInfo(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        
        /// <summary>
        /// Async members line up one-to-one with the synchronous ones, with identical arguments.
        /// Task stands in for void, and Task&lt;T&gt; for a result T.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradebookEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync, for every wrapped async
        /// member in this interface.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteGradebookEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorDelete>> DeletesGradebookEntryTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorDelete>>> DeletesGradebookEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Keeps gradebookEntryTypeDescriptorId in the same position as the synchronous getter, so
        /// positional calls move between forms unchanged.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradebookEntryTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntryTypeDescriptor>>> GetGradebookEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradebookEntryTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same optional ifNoneMatch and snapshotIdentifier as the synchronous by-id getter.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorKeyChange>> KeyChangesGradebookEntryTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryTypeDescriptorKeyChange>>> KeyChangesGradebookEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Awaiting it yields no value, matching the void synchronous post.
        /// </summary>
        System.Threading.Tasks.Task PostGradebookEntryTypeDescriptorAsync(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostGradebookEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        
        
        /// <summary>
        /// Takes the id separately from the body object, like the synchronous put, with ifMatch
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task PutGradebookEntryTypeDescriptorAsync(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutGradebookEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
