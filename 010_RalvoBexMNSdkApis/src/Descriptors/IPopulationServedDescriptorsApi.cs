/*
 * Declares the operations on population served descriptor resources, with the same layout as
 * IPlatformTypeDescriptorsApi: delete by id, filtered listing, fetch by id, deletion and
 * key-change listings, create and replace. Each operation has a plain synchronous form, a
 * WithHttpInfo form returning ApiResponse, and Task-returning asynchronous versions of both, all
 * with matching parameters. The interface declares no state and imposes no call order of its own.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Because it derives from IApiAccessor, an implementing class must also satisfy that interface
    /// as well as the members listed below.
    /// </summary>
    public interface IPopulationServedDescriptorsApi : IApiAccessor {
        /// <summary>
        /// ifMatch is optional and defaults to null; id has no default and must always be supplied.
        /// </summary>
        void DeletePopulationServedDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeletePopulationServedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The result is a list of TrackedChangesRalvoBexPopulationServedDescriptorDelete items.
        /// Its six optional filters come in the same order as the key-changes method, so a call
        /// written for one compiles against the other with only the name changed.
        /// </summary>
        List<TrackedChangesRalvoBexPopulationServedDescriptorDelete> DeletesPopulationServedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The populationServedDescriptorId filter is int?, sits sixth, and pushes
        /// snapshotIdentifier to seventh place. For example, GetPopulationServedDescriptors(0, 25)
        /// sets only offset and limit and leaves the five remaining filters null.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id plus two optional strings, ifNoneMatch and snapshotIdentifier, both
        /// defaulting to null, and returns a single descriptor rather than a list.
        /// </summary>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records rather than the deletion records of the deletes method, with
        /// the same parameter list.
        /// </summary>
        List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange> KeyChangesPopulationServedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create operation takes only the populationServedDescriptor body, and its plain form
        /// returns void.
        /// </summary>
        void PostPopulationServedDescriptor(RalvoBexPopulationServedDescriptor populationServedDescriptor);

        ApiResponse<object> PostPopulationServedDescriptorWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// The replace operation needs both the target id and the full body; ifMatch is the only
        /// optional argument.
        /// </summary>
        void PutPopulationServedDescriptor(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);

        ApiResponse<object> PutPopulationServedDescriptorWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
                /// <summary>
                /// From here on, each asynchronous member pairs with the synchronous member of the
                /// same name minus Async, keeping its parameters and defaults.
                /// </summary>
                System.Threading.Tasks.Task DeletePopulationServedDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>>> KeyChangesPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPopulationServedDescriptorAsync(RalvoBexPopulationServedDescriptor populationServedDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostPopulationServedDescriptorAsyncWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        System.Threading.Tasks.Task PutPopulationServedDescriptorAsync(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous WithHttpInfo replace resolves to ApiResponse&lt;object&gt;, just as its
        /// synchronous counterpart returns that type directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPopulationServedDescriptorAsyncWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        }
}
