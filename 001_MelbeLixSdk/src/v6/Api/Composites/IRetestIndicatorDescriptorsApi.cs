/*
 * Declares what callers can do with RalvoBexRetestIndicatorDescriptor records through the SDK:
 * delete by id, list deletions, list, fetch by id, list key changes, create, and replace. Each of
 * these seven operations comes in four forms: blocking, blocking wrapped in ApiResponse,
 * Task-based, and Task-based wrapped in ApiResponse. The three list-style queries share one set of
 * paging and change-version parameters. The by-id and write operations take a string id, a model,
 * or both.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. A test double has to supply all 28 members
    /// declared here, which is seven operations times four forms.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form gives the caller nothing back to inspect; the WithHttpInfo twin returns
        /// ApiResponse&lt;object&gt; instead. ifMatch is a string defaulting to null, so callers
        /// may omit it.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Returns TrackedChangesRalvoBexRetestIndicatorDescriptorDelete entries rather than
        /// descriptor models. All six parameters are nullable and default to null, so calling with
        /// no arguments passes six nulls.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete> DeletesRetestIndicatorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes the same six values as the deletes and key-changes queries, plus
        /// retestIndicatorDescriptorId, an int? placed before snapshotIdentifier. A positional call
        /// such as (0, 25, null, null, true, null, "s") must therefore fill that extra slot to
        /// reach snapshotIdentifier.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? retestIndicatorDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? retestIndicatorDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes a string id, unlike the int? retestIndicatorDescriptorId filter on the list query.
        /// It pairs with ifNoneMatch rather than the ifMatch used by delete and put.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Key-change results use their own TrackedChanges...KeyChange type, separate from the
        /// delete entries, even though the query parameters match exactly.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange> KeyChangesRetestIndicatorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        ApiResponse<object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// The id comes first and the body model second, with ifMatch last; Post, by contrast,
        /// takes only the model.
        /// </summary>
        void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = default);
        ApiResponse<object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = default);
        /// <summary>
        /// The async members mirror the sync ones one for one, with the same parameters and
        /// defaults. Void operations become plain Task, and the rest become Task&lt;T&gt; of the
        /// same result type.
        /// </summary>
        Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = default);
        /// <summary>
        /// In the async names, Async comes before WithHttpInfo, which matters when locating a
        /// member by name.
        /// </summary>
        Task<ApiResponse<object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? retestIndicatorDescriptorId = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? retestIndicatorDescriptorId = default, string snapshotIdentifier = default);
        Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>> KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        Task<ApiResponse<object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = default);
    }
}
