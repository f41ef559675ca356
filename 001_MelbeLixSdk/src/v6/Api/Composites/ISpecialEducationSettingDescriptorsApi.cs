/*
 * Declares the client contract for special education setting descriptors as 28 abstract members
 * covering seven operations. Each operation has a plain synchronous form, a synchronous
 * WithHttpInfo form returning ApiResponse, and asynchronous Task versions of both with identical
 * parameters. The collection reads page by offset and limit and filter by change version;
 * single-item reads, replaces and deletes use a string id; creation uses the model alone. Its
 * models carry the RalvoBex prefix, as the service descriptor contract's do.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// All members are abstract, so any signature change here forces matching changes in every
    /// implementing class and in the other three forms of the same operation.
    /// </summary>
    public interface ISpecialEducationSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required because ifMatch defaults to null. The WithHttpInfo twin
        /// returns ApiResponse&lt;object&gt; since this form returns nothing.
        /// </summary>
        void DeleteSpecialEducationSettingDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete entries rather
        /// than setting descriptor models. Every parameter is nullable and defaults to null, so an
        /// argument-free call compiles.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete> DeletesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? specialEducationSettingDescriptorId filter precedes snapshotIdentifier, making
        /// it the seventh argument here against the sixth in the deletes and key-change feeds. Pass
        /// it by name to avoid misplacing it. The by-id members take a string id, so the two
        /// identifiers are not interchangeable without conversion.
        /// </summary>
        List<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts ifNoneMatch instead of ifMatch, plus the optional snapshotIdentifier shared with
        /// the collection reads.
        /// </summary>
        RalvoBexSpecialEducationSettingDescriptor GetSpecialEducationSettingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter list matches the deletes feed exactly, while entries are of the KeyChange
        /// type. The same paging and change-version arguments can be reused across both.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange> KeyChangesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation passes only the model, with no id or ifMatch. Because the return is void,
        /// callers needing the response use the WithHttpInfo form.
        /// </summary>
        void PostSpecialEducationSettingDescriptor(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        ApiResponse<object> PostSpecialEducationSettingDescriptorWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// Needs both the string id and the model; ifMatch is optional and last, as on delete.
        /// </summary>
        void PutSpecialEducationSettingDescriptor(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationSettingDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members take no CancellationToken, so a caller cannot cancel a pending
        /// request through this interface. Void operations return the non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSpecialEducationSettingDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSpecialEducationSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>>> DeletesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous collection read argument for argument, including the int? filter
        /// ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>>> GetSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>>> KeyChangesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task completion is the only result; the WithHttpInfo variant below carries the response.
        /// </summary>
        System.Threading.Tasks.Task PostSpecialEducationSettingDescriptorAsync(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSpecialEducationSettingDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// Same arguments and order as the synchronous replace. Keep them aligned when either
        /// signature changes.
        /// </summary>
        System.Threading.Tasks.Task PutSpecialEducationSettingDescriptorAsync(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSpecialEducationSettingDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
    }
}
