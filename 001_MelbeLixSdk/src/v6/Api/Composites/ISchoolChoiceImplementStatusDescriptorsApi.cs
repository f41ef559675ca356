/*
 * Declares what callers can do with RalvoBexSchoolChoiceImplementStatusDescriptor records: delete
 * by id, list deletions, list, fetch by id, list key changes, create, and replace. Each of the
 * seven operations appears as a blocking call, a blocking call returning ApiResponse, a Task, and
 * a Task of ApiResponse, so the interface has 28 members. The deletions, listing, and key-change
 * queries share offset, limit, minChangeVersion, maxChangeVersion, totalCount, and
 * snapshotIdentifier, all nullable and defaulting to null. Fetch and delete by id take a string
 * id; replace takes that id together with a model.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so any implementation or fake must satisfy both that contract and all
    /// 28 members below.
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null. The plain form returns void, while the
        /// next member returns ApiResponse&lt;object&gt; for callers who need the response wrapper.
        /// </summary>
        void DeleteSchoolChoiceImplementStatusDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete items.
        /// minChangeVersion and maxChangeVersion are long?, while offset and limit are int?, so
        /// change versions can exceed the int range used for paging.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete> DeletesSchoolChoiceImplementStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Adds schoolChoiceImplementStatusDescriptorId, an int?, as the sixth parameter before
        /// snapshotIdentifier. For example, passing five values and then a string positionally does
        /// not compile, because the sixth slot expects an int?.
        /// </summary>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolChoiceImplementStatusDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolChoiceImplementStatusDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Looks up by string id with optional ifNoneMatch and snapshotIdentifier. It returns a
        /// single model rather than a list.
        /// </summary>
        RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Uses the same query parameters as the deletions query but returns
        /// TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange items, a separate
        /// type from the delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange> KeyChangesSchoolChoiceImplementStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes just the model; there is no id or ifMatch parameter here.
        /// </summary>
        void PostSchoolChoiceImplementStatusDescriptor(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        ApiResponse<object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Parameter order is id, then model, then optional ifMatch. Swapping id and model will not
        /// compile, since they are a string and a model type.
        /// </summary>
        void PutSchoolChoiceImplementStatusDescriptor(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = default);
        ApiResponse<object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = default);
        /// <summary>
        /// The async members repeat each sync signature's parameters and defaults in the same
        /// order. Void operations return Task, and value-returning ones return Task&lt;T&gt;.
        /// </summary>
        Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync(string id, string ifMatch = default);
        Task<ApiResponse<object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The async list query also carries schoolChoiceImplementStatusDescriptorId before
        /// snapshotIdentifier, matching the sync form.
        /// </summary>
        Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolChoiceImplementStatusDescriptorId = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolChoiceImplementStatusDescriptorId = default, string snapshotIdentifier = default);
        Task<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostSchoolChoiceImplementStatusDescriptorAsync(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        Task<ApiResponse<object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// In the async write members, Async precedes WithHttpInfo in the name, the same pattern
        /// used across this interface.
        /// </summary>
        Task PutSchoolChoiceImplementStatusDescriptorAsync(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = default);
    }
}
