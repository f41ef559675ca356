/*
 * Declares the operations for reading and writing platform type descriptor resources: delete one
 * by id, list records, fetch one by id, list deletions, list key changes, create and replace. Each
 * operation appears four times with one parameter list: a synchronous plain form, a synchronous
 * WithHttpInfo form that returns an ApiResponse wrapper, and the asynchronous Task versions of
 * both. The interface holds no state and requires no order of calls, so any sequencing rules
 * belong to the implementing class.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also supply that interface's members
    /// alongside the operations declared here.
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Only id is required; ifMatch defaults to null, so a caller who omits it passes no value
        /// for it.
        /// </summary>
        void DeletePlatformTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void delete above but returns ApiResponse&lt;object&gt;,
        /// so the caller gets a wrapper value where the plain form returns nothing.
        /// </summary>
        ApiResponse<object> DeletePlatformTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null, so named arguments can pick just the
        /// filters needed, for example DeletesPlatformTypeDescriptors(offset: 100, limit: 50). The
        /// change-version bounds are long? while offset and limit are int?, so a version bound may
        /// exceed int.MaxValue (2,147,483,647).
        /// </summary>
        List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> DeletesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletes and key-changes lists only by the extra int?
        /// platformTypeDescriptorId filter, placed before snapshotIdentifier. A positional caller
        /// must count that extra slot, so naming snapshotIdentifier avoids passing it in the wrong
        /// position.
        /// </summary>
        List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list method filters on an int?
        /// platformTypeDescriptorId, so the two methods identify records through different types.
        /// </summary>
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> KeyChangesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body; unlike the put, it declares no id or ifMatch argument.
        /// </summary>
        void PostPlatformTypeDescriptor(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);

        ApiResponse<object> PostPlatformTypeDescriptorWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// The id and the descriptor body are separate arguments, and nothing in this signature
        /// ties the id to any value inside the body.
        /// </summary>
        void PutPlatformTypeDescriptor(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutPlatformTypeDescriptorWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
                /// <summary>
                /// The asynchronous members start here. Each mirrors one synchronous member above
                /// with the same parameters, with void becoming Task and T becoming Task&lt;T&gt;.
                /// </summary>
                System.Threading.Tasks.Task DeletePlatformTypeDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>> KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPlatformTypeDescriptorAsync(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostPlatformTypeDescriptorAsyncWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        System.Threading.Tasks.Task PutPlatformTypeDescriptorAsync(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutPlatformTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        }
}
