/*
 * Declares the operations on post-secondary event category descriptor resources: removal by id,
 * paged and filtered listing, single fetch by id, tracked deletions, tracked key changes, creation
 * and replacement. Every operation has four signatures with the same parameters: a synchronous
 * plain form, a synchronous WithHttpInfo form that wraps its result in ApiResponse, and the
 * Task-based asynchronous versions of each. No fields or required call order are declared, so
 * callers can invoke any member independently as far as this contract goes.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Inherits IApiAccessor, so implementers provide that interface's members in addition to these
    /// descriptor operations.
    /// </summary>
    public interface IPostSecondaryEventCategoryDescriptorsApi : IApiAccessor {
        /// <summary>
        /// The required id is a string; the optional ifMatch string defaults to null when the
        /// caller leaves it out.
        /// </summary>
        void DeletePostSecondaryEventCategoryDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Same inputs as the void delete, with an ApiResponse&lt;object&gt; result in place of no
        /// result.
        /// </summary>
        ApiResponse<object> DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters default to null, so DeletesPostSecondaryEventCategoryDescriptors()
        /// with no arguments is a valid call. Offset and limit are int? while minChangeVersion and
        /// maxChangeVersion are long?, giving the version bounds the wider 64-bit range.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete> DeletesPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra postSecondaryEventCategoryDescriptorId filter is int?, while the by-id fetch
        /// below takes a string id, so a caller moving between the two must convert. Positionally
        /// it is the sixth argument, ahead of snapshotIdentifier.
        /// </summary>
        List<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexPostSecondaryEventCategoryDescriptor instead of a list; ifNoneMatch
        /// and snapshotIdentifier are both optional and default to null.
        /// </summary>
        RalvoBexPostSecondaryEventCategoryDescriptor GetPostSecondaryEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes listing's parameter order exactly but yields key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange> KeyChangesPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the descriptor body alone; no id argument is declared for it.
        /// </summary>
        void PostPostSecondaryEventCategoryDescriptor(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        ApiResponse<object> PostPostSecondaryEventCategoryDescriptorWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        /// <summary>
        /// Replacement receives the id and the body as independent arguments, with ifMatch optional
        /// after them.
        /// </summary>
        void PutPostSecondaryEventCategoryDescriptor(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);

        ApiResponse<object> PutPostSecondaryEventCategoryDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
                /// <summary>
                /// The asynchronous half of the interface begins here; void members become Task and
                /// value-returning members become Task of the same type.
                /// </summary>
                System.Threading.Tasks.Task DeletePostSecondaryEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>> DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous key-change listing keeps the same six optional filters as its
        /// synchronous form, so converting a call to the async version only changes the name and
        /// adds an await.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>> KeyChangesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryEventCategoryDescriptorAsync(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        System.Threading.Tasks.Task PutPostSecondaryEventCategoryDescriptorAsync(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// The last member, the asynchronous WithHttpInfo replace, resolves to
        /// ApiResponse&lt;object&gt; and takes the same three parameters as
        /// PutPostSecondaryEventCategoryDescriptor.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
        }
}
