/*
 * Declares the client contract for another resource collection: delete, get and put by string id,
 * create by post, a paged list with one numeric filter, and change lists of deletes and key
 * changes. Each of the seven operations appears as a blocking call, a WithHttpInfo call returning
 * ApiResponse, and Async and AsyncWithHttpInfo forms returning Task. Model types resolve through
 * the Models alias to the v6 Composites models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using Models = MelbeLix.Sdk.v6.Models;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// C# takes optional-parameter defaults from the static type at the call site. A caller holding
    /// this interface therefore gets null for an omitted argument, even if an implementing class
    /// declares a different default.
    /// </summary>
    public interface IOldEthnicityDescriptorsApi : IApiAccessor
    {
        void DeleteOldEthnicityDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteOldEthnicityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteOldEthnicityDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Awaiting this yields an ApiResponse&lt;object&gt;, the type the blocking WithHttpInfo
        /// form returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteOldEthnicityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Shares its parameter list, in the same order, with KeyChangesOldEthnicityDescriptors
        /// further down; only the element type of the returned list differs.
        /// </summary>
        List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorDelete> DeletesOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorDelete>> DeletesOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorDelete>> DeletesOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorDelete>>> DeletesOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// oldEthnicityDescriptorId is an int? filter, while the ById methods below take a string
        /// id. The list filter and the single-item key are therefore different kinds of value and
        /// cannot be passed interchangeably.
        /// </summary>
        List<Models.Composites.RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Named arguments such as oldEthnicityDescriptorId: 7 let a caller skip the six nulls in
        /// front of it. They also keep the call correct if a parameter is inserted earlier in the
        /// list.
        /// </summary>
        ApiResponse<List<Models.Composites.RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexOldEthnicityDescriptor>>> GetOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the string id is required; ifNoneMatch and snapshotIdentifier default to null and
        /// may be left out.
        /// </summary>
        Models.Composites.RalvoBexOldEthnicityDescriptor GetOldEthnicityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Composites.RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Composites.RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change-version and snapshot arguments as the deletes list, so one
        /// window of offset, limit and version bounds can be passed to both calls.
        /// </summary>
        List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange> KeyChangesOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>> KeyChangesOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>> KeyChangesOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>>> KeyChangesOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch parameter, unlike the put and delete
        /// operations.
        /// </summary>
        void PostOldEthnicityDescriptor(Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        ApiResponse<object> PostOldEthnicityDescriptorWithHttpInfo(Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task PostOldEthnicityDescriptorAsync(Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostOldEthnicityDescriptorAsyncWithHttpInfo(Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        /// <summary>
        /// The id comes first and separately from the model; ifMatch is last and optional, as in
        /// DeleteOldEthnicityDescriptorById.
        /// </summary>
        void PutOldEthnicityDescriptor(string id, Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        ApiResponse<object> PutOldEthnicityDescriptorWithHttpInfo(string id, Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutOldEthnicityDescriptorAsync(string id, Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);

        /// <summary>
        /// The returned Task must be awaited or otherwise observed for completion or an exception
        /// to reach the caller.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutOldEthnicityDescriptorAsyncWithHttpInfo(string id, Models.Composites.RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
    }
}
