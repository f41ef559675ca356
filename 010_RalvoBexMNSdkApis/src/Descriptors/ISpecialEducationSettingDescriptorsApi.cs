/*
 * Declares the client contract for the setting descriptor resource. It is built from seven
 * operations, namely single delete, deletion feed, record list, single read, key-change feed,
 * create and update. Each operation appears as a plain call, a WithHttpInfo call returning
 * ApiResponse, and the awaitable counterparts of both. The reads return
 * RalvoBexSpecialEducationSettingDescriptor values or TrackedChanges lists, and the writes return
 * nothing unless the HttpInfo form is used.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Contract for the setting descriptor resource. It follows the same pattern as the program
    /// service contract, with RalvoBex-prefixed models. Keep all three contracts aligned when
    /// changing any one of them.
    /// </summary>
    public interface ISpecialEducationSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one setting record by string id. Its WithHttpInfo twin returns
        /// ApiResponse&lt;object&gt;, because the plain call yields no value.
        /// </summary>
        void DeleteSpecialEducationSettingDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletion entries as TrackedChanges...Delete items. Offset and limit are int?, the
        /// two change-version bounds are long?, and both totalCount and snapshotIdentifier are
        /// optional.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete> DeletesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? specialEducationSettingDescriptorId filter before snapshotIdentifier. That
        /// changes the positional order compared with the two feed methods, so callers passing
        /// arguments by position must account for the extra slot.
        /// </summary>
        List<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one record by string id. ifNoneMatch stands in for the ifMatch that the write
        /// methods take.
        /// </summary>
        RalvoBexSpecialEducationSettingDescriptor GetSpecialEducationSettingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change feed takes the same parameters as the deletion feed but returns
        /// TrackedChanges...KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange> KeyChangesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the record, with no id and no ifMatch.
        /// </summary>
        void PostSpecialEducationSettingDescriptor(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        ApiResponse<object> PostSpecialEducationSettingDescriptorWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// Update supplies the id separately, before the record, and ifMatch is optional.
        /// </summary>
        void PutSpecialEducationSettingDescriptor(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationSettingDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones one for one, in the same order and with
        /// the same null defaults, and take no cancellation token.
        /// </summary>
        Task DeleteSpecialEducationSettingDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSpecialEducationSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>>> DeletesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>>> GetSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async single read returns Task&lt;RalvoBexSpecialEducationSettingDescriptor&gt;, and
        /// its HttpInfo twin wraps that record in ApiResponse inside the Task.
        /// </summary>
        Task<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>>> KeyChangesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSpecialEducationSettingDescriptorAsync(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        Task<ApiResponse<object>> PostSpecialEducationSettingDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// The async update and its HttpInfo form close the contract. Both keep the synchronous
        /// argument order, so any signature change must be repeated in the sync pair above and in
        /// every implementing class.
        /// </summary>
        Task PutSpecialEducationSettingDescriptorAsync(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSpecialEducationSettingDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
    }
}
